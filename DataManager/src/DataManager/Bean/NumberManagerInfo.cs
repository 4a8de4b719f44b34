/*
 * Pairs a limit type code with its top count; TYPE_ANIME and TYPE_FACE are the defined codes.
 */
namespace DataManager.Bean
{
    public class NumberManagerInfo
    {
        //上限的類型
        public static int TYPE_ANIME    = 0;
        public static int TYPE_FACE     = 1;


        //上限的類型
        public int          type;

        //上限的數目
        public long         topNum;
   
    }
}
