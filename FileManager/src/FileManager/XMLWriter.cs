/*
 * Serializes an AnimeInfo into an XML document with a single info root element and writes it into
 * a GZipStream supplied by the caller. Both methods take the same path. An XmlWriter emits an
 * empty root into a MemoryStream, that stream is loaded into an XmlDocument, and attributes plus
 * child elements for motion, face, music, sound, background, adorn, text, effect and track are
 * appended before the document is saved to the gzip stream. WriteWkInfo marks the root with type 0
 * and records ids and paths, while WriteAvaInfo marks it with type 1 and writes exist flags
 * instead. The caller owns the gzip stream and must close it to complete compression.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Text;
using Factory;
using Info;

namespace FileManager
{
    public class XMLWriter
    {
        /// <summary>
        /// Element names of the format; changing any of them changes the names in every file
        /// written afterwards.
        /// </summary>
        protected internal static String TAG_INFO = "info";
        protected internal static String TAG_MOTION = "motion";
        protected internal static String TAG_ITEM = "item";
        protected internal static String TAG_FRAME = "frame";
        protected internal static String TAG_FACE = "face";
        protected internal static String TAG_LEFT_TOP_X = "leftTopX";
        protected internal static String TAG_LEFT_TOP_Y = "leftTopY";
        protected internal static String TAG_LEFT_BOTTOM_X = "leftBottomX";
        protected internal static String TAG_LEFT_BOTTOM_Y = "leftBottomY";
        protected internal static String TAG_RIGHT_TOP_X = "rightTopX";
        protected internal static String TAG_RIGHT_TOP_Y = "rightTopY";
        protected internal static String TAG_RIGHT_BOTTOM_X = "rightBottomX";
        protected internal static String TAG_RIGHT_BOTTOM_Y = "rightBottomY";
        protected internal static String TAG_FACE_RECT = "faceRect";
        protected internal static String TAG_ADORN = "adorn";
        protected internal static String TAG_TEXT = "text";
        protected internal static String TAG_MUSIC = "music";
        protected internal static String TAG_SOUND = "sound";
        protected internal static String TAG_TRACK = "track";
        protected internal static String TAG_BGIMAGE = "bgImage";
        protected internal static String TAG_EFFECT = "effect";
        protected internal static String TAG_IMAGE = "image";
        protected internal static String TAG_SORT_ORDER = "sortorder";

        /// <summary>
        /// Attribute names shared by the elements; several, such as scale and
        /// translateX/translateY, are reused on different elements.
        /// </summary>
        protected internal static String ATTR_DEADLINE = "deadline";
        protected internal static String ATTR_PRICE = "price";
        protected internal static String ATTR_NEW = "new";
        protected internal static String ATTR_DEL = "del";
        protected internal static String ATTR_ID = "id";
        protected internal static String ATTR_PATH = "path";
        protected internal static String ATTR_NAME = "name";
        protected internal static String ATTR_IMAGE = "image";
        protected internal static String ATTR_LUM = "LUM";
        protected internal static String ATTR_SAT = "SAT";
        protected internal static String ATTR_SORTORDER = "sortorder";
        protected internal static String ATTR_COUNT = "count";
        protected internal static String ATTR_CHARACTER_ID = "characterid";
        protected internal static String ATTR_ADORN_GROUP_ID = "adorngroupid";
        protected internal static String ATTR_FACE_INDEX = "faceindex";
        protected internal static String ATTR_FACE_COUNT = "facecount";
        protected internal static String ATTR_FACERECT_Y = "y";
        protected internal static String ATTR_FACERECT_X1 = "x1";
        protected internal static String ATTR_FACERECT_X2 = "x2";
        protected internal static String ATTR_TYPE = "type";
        protected internal static String ATTR_VOLUME = "volume";
        protected internal static String ATTR_RECORDER_TIME = "recorderTime";
        protected internal static String ATTR_VALUE = "value";

        protected internal static String ATTR_SCALE = "scale";
        protected internal static String ATTR_TRANSLATE_X = "translateX";
        protected internal static String ATTR_TRANSLATE_Y = "translateY";

        protected internal static String ATTR_ROTATE = "rotate";
        protected internal static String ATTR_EXIST = "exist";
        protected internal static String ATTR_ANIME_KEY = "animeKey";
        protected internal static String ATTR_PREVIEW_FRAME_INDEX = "previewFrameIndex";

        protected internal static String ATTR_INDEX = "index";
        protected internal static String ATTR_CONTENT = "content";
        protected internal static String ATTR_FONT = "font";
        protected internal static String ATTR_FONT_SIZE = "fontSize";
        protected internal static String ATTR_COLOR = "color";

        /// <summary>
        /// Values of the exist attribute; WkFile.ReadFile compares against EXIST_YES to decide
        /// whether a background block follows, so any other value is treated as absent.
        /// </summary>
        public const string EXIST_YES = "1";
        public const string EXIST_NO = "0";

        /// <summary>
        /// Writes the type-1 variant: motion, face and adorn carry no id or path, and face and
        /// adorn carry an exist flag instead.
        /// </summary>
        public static void WriteAvaInfo(AnimeInfo info, GZipStream os)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = false;
            // With the declaration kept and UTF-8 set, the initial stream starts with an XML
            // declaration naming UTF-8 before the empty root.
            settings.Encoding = Encoding.UTF8;

            MemoryStream stream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(stream, settings);
            writer.WriteStartElement(TAG_INFO);
            writer.WriteEndElement();
            // Flush pushes the buffered root element into the MemoryStream before the stream is
            // rewound and loaded.
            writer.Flush();

            XmlDocument document = new XmlDocument();
            // Rewinding is required because Load reads from the current position, which sits at
            // the end after writing.
            stream.Position = 0;
            document.Load(stream);
            stream.Close();

            // With the document as context, the bare tag name selects the root element created
            // above.
            XmlNode infoNode = document.SelectSingleNode(TAG_INFO);
            XmlAttribute attribute = document.CreateAttribute(ATTR_TYPE);
            // The type value 1 is the only root attribute that differs from WriteWkInfo, which
            // writes 0.
            attribute.Value = 1.ToString();
            infoNode.Attributes.Append(attribute);

            attribute = document.CreateAttribute(ATTR_NAME);
            attribute.Value = info.name;
            infoNode.Attributes.Append(attribute);

            attribute = document.CreateAttribute(ATTR_ANIME_KEY);
            attribute.Value = info.animeKey;
            infoNode.Attributes.Append(attribute);

            MotionInfo motion = info.motion;
            XmlElement element = document.CreateElement(TAG_MOTION);
            element.SetAttribute(ATTR_SCALE, motion.scale.ToString());
            element.SetAttribute(ATTR_TRANSLATE_X, motion.translateX.ToString());
            element.SetAttribute(ATTR_TRANSLATE_Y, motion.translateY.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_FACE);
            // The flag is "0" only when the id equals the empty string; a null id compares unequal
            // to "" and is written as "1".
            if(Object.Equals("", info.face.id)) {
                element.SetAttribute(ATTR_EXIST, EXIST_NO);
            } else {
                element.SetAttribute(ATTR_EXIST, EXIST_YES);
            }
            element.SetAttribute(ATTR_SAT, info.face.sat.ToString());
            element.SetAttribute(ATTR_LUM, info.face.lum.ToString());
            element.SetAttribute(ATTR_ROTATE, info.face.angle.ToString());
            element.SetAttribute(ATTR_SCALE, info.face.scale.ToString());
            element.SetAttribute(ATTR_TRANSLATE_X, info.face.translateX.ToString());
            element.SetAttribute(ATTR_TRANSLATE_Y, info.face.translateY.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_MUSIC);
            element.SetAttribute(ATTR_VALUE, info.music.value.ToString());
            element.SetAttribute(ATTR_VOLUME, info.music.volume.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_SOUND);
            // The sound flag is copied as given from info.sound.exist rather than derived from any
            // other field.
            element.SetAttribute(ATTR_EXIST, info.sound.exist);
            element.SetAttribute(ATTR_VOLUME, info.sound.volume.ToString());
            element.SetAttribute(ATTR_RECORDER_TIME, info.sound.recoderTime.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_BGIMAGE);
            element.SetAttribute(ATTR_EXIST, info.bgImage.exist);
            element.SetAttribute(ATTR_SCALE, info.bgImage.scale.ToString());
            element.SetAttribute(ATTR_TRANSLATE_X, info.bgImage.translateX.ToString());
            element.SetAttribute(ATTR_TRANSLATE_Y, info.bgImage.translateY.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_ADORN);
            // Uses the same rule as the face flag: only an empty-string id gives "0".
            if (Object.Equals("", info.adorn.id))
            {
                element.SetAttribute(ATTR_EXIST, EXIST_NO);
            } else {
                element.SetAttribute(ATTR_EXIST, EXIST_YES);
            }
            element.SetAttribute(ATTR_SCALE, info.adorn.scale.ToString());
            element.SetAttribute(ATTR_TRANSLATE_X, info.adorn.translateX.ToString());
            element.SetAttribute(ATTR_TRANSLATE_Y, info.adorn.translateY.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_TEXT);
            // Non-default text gets its full set of attributes; the default text gets only its
            // index.
            if(!TextFactory.TEXT_DEFAULT.Equals(info.text.id)){
                element.SetAttribute(ATTR_INDEX, info.text.id);
                element.SetAttribute(ATTR_CONTENT, info.text.text);
                element.SetAttribute(ATTR_FONT, info.text.font);
                element.SetAttribute(ATTR_FONT_SIZE, info.text.textSize.ToString());
                element.SetAttribute(ATTR_COLOR, info.text.textColor);
                element.SetAttribute(ATTR_ROTATE, info.text.angle.ToString());
                element.SetAttribute(ATTR_SCALE, info.text.scale.ToString());
                element.SetAttribute(ATTR_TRANSLATE_X, info.text.translateX.ToString());
                element.SetAttribute(ATTR_TRANSLATE_Y, info.text.translateY.ToString());
            } else {
                element.SetAttribute(ATTR_INDEX, info.text.id);
            }
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_EFFECT);
            element.SetAttribute(ATTR_VALUE, info.effect.value.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_TRACK);
            element.SetAttribute(ATTR_COUNT, info.track.count.ToString());
            // One item is written per track point, with x from column 0 and y from column 1; for
            // example, a count of 3 writes items for points[0..2], so points must have at least
            // count rows, or the indexing throws IndexOutOfRangeException.
            for(int i=0;i<info.track.count;i++) {
                XmlElement track = document.CreateElement(TAG_ITEM);
                track.SetAttribute(ATTR_TRANSLATE_X, info.track.points[i, 0].ToString());
                track.SetAttribute(ATTR_TRANSLATE_Y, info.track.points[i, 1].ToString());
                element.AppendChild(track);
            }
            infoNode.AppendChild(element);

            // Save writes into the gzip stream without closing it; compression completes only when
            // the caller closes that stream.
            document.Save(os);
        }

        /// <summary>
        /// Writes the type-0 variant used by WkFile.MakeFile; unlike WriteAvaInfo, it records id
        /// and path for motion, face and adorn, and writes the text attributes unconditionally.
        /// </summary>
        public static void WriteWkInfo(AnimeInfo info, GZipStream os)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = false;
            settings.Encoding = Encoding.UTF8;

            MemoryStream stream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(stream, settings);
            writer.WriteStartElement(TAG_INFO);
            writer.WriteEndElement();
            writer.Flush();

            XmlDocument document = new XmlDocument();
            stream.Position = 0;
            document.Load(stream);
            stream.Close();

            XmlNode infoNode = document.SelectSingleNode(TAG_INFO);
            XmlAttribute attribute = document.CreateAttribute(ATTR_TYPE);
            // The type value 0 is what separates this variant from WriteAvaInfo's 1.
            attribute.Value = 0.ToString();
            infoNode.Attributes.Append(attribute);

            attribute = document.CreateAttribute(ATTR_NAME);
            attribute.Value = info.name;
            infoNode.Attributes.Append(attribute);

            attribute = document.CreateAttribute(ATTR_ANIME_KEY);
            attribute.Value = info.animeKey;
            infoNode.Attributes.Append(attribute);

            MotionInfo motion = info.motion;
            XmlElement element = document.CreateElement(TAG_MOTION);
            // Motion id and path are written alongside its transform values, which WriteAvaInfo
            // leaves out.
            element.SetAttribute(ATTR_ID, motion.id);
            element.SetAttribute(ATTR_PATH, motion.path);
            element.SetAttribute(ATTR_SCALE, motion.scale.ToString());
            element.SetAttribute(ATTR_TRANSLATE_X, motion.translateX.ToString());
            element.SetAttribute(ATTR_TRANSLATE_Y, motion.translateY.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_FACE);
            // Face is written with id and path and without an exist attribute.
            element.SetAttribute(ATTR_ID, info.face.id);
            element.SetAttribute(ATTR_PATH, info.face.path);
            element.SetAttribute(ATTR_SAT, info.face.sat.ToString());
            element.SetAttribute(ATTR_LUM, info.face.lum.ToString());
            element.SetAttribute(ATTR_ROTATE, info.face.angle.ToString());
            element.SetAttribute(ATTR_SCALE, info.face.scale.ToString());
            element.SetAttribute(ATTR_TRANSLATE_X, info.face.translateX.ToString());
            element.SetAttribute(ATTR_TRANSLATE_Y, info.face.translateY.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_MUSIC);
            element.SetAttribute(ATTR_VALUE, info.music.value.ToString());
            element.SetAttribute(ATTR_VOLUME, info.music.volume.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_SOUND);
            // Only the sound flag, volume and recorder time go into the XML; WkFile.MakeFile
            // appends the sound bytes after the compressed block.
            element.SetAttribute(ATTR_EXIST, info.sound.exist);
            element.SetAttribute(ATTR_VOLUME, info.sound.volume.ToString());
            element.SetAttribute(ATTR_RECORDER_TIME, info.sound.recoderTime.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_BGIMAGE);
            // WkFile.ReadFile reads a background block only when this flag equals EXIST_YES, while
            // MakeFile writes the block whenever info.bgImage.image is non-null, so the flag has
            // to match whether an image is set for the reader to stay aligned with the written
            // blocks.
            element.SetAttribute(ATTR_EXIST, info.bgImage.exist);
            element.SetAttribute(ATTR_SCALE, info.bgImage.scale.ToString());
            element.SetAttribute(ATTR_TRANSLATE_X, info.bgImage.translateX.ToString());
            element.SetAttribute(ATTR_TRANSLATE_Y, info.bgImage.translateY.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_ADORN);
            // Adorn id is written as it stands; WkFile.ReadFile skips loading the adorn file when
            // the id is empty.
            element.SetAttribute(ATTR_ID, info.adorn.id);
            element.SetAttribute(ATTR_PATH, info.adorn.path);
            element.SetAttribute(ATTR_SCALE, info.adorn.scale.ToString());
            element.SetAttribute(ATTR_TRANSLATE_X, info.adorn.translateX.ToString());
            element.SetAttribute(ATTR_TRANSLATE_Y, info.adorn.translateY.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_TEXT);
            // Every text attribute is written, including for default text, unlike the branch in
            // WriteAvaInfo.
            element.SetAttribute(ATTR_INDEX, info.text.id);
            element.SetAttribute(ATTR_CONTENT, info.text.text);
            element.SetAttribute(ATTR_FONT, info.text.font);
            element.SetAttribute(ATTR_FONT_SIZE, info.text.textSize.ToString());
            element.SetAttribute(ATTR_COLOR, info.text.textColor);
            element.SetAttribute(ATTR_ROTATE, info.text.angle.ToString());
            element.SetAttribute(ATTR_SCALE, info.text.scale.ToString());
            element.SetAttribute(ATTR_TRANSLATE_X, info.text.translateX.ToString());
            element.SetAttribute(ATTR_TRANSLATE_Y, info.text.translateY.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_EFFECT);
            element.SetAttribute(ATTR_VALUE, info.effect.value.ToString());
            infoNode.AppendChild(element);

            element = document.CreateElement(TAG_TRACK);
            element.SetAttribute(ATTR_COUNT, info.track.count.ToString());
            // Track points use the same layout as in WriteAvaInfo, so the same requirement on the
            // size of points applies.
            for (int i = 0; i < info.track.count; i++)
            {
                XmlElement track = document.CreateElement(TAG_ITEM);
                track.SetAttribute(ATTR_TRANSLATE_X, info.track.points[i, 0].ToString());
                track.SetAttribute(ATTR_TRANSLATE_Y, info.track.points[i, 1].ToString());
                element.AppendChild(track);
            }
            infoNode.AppendChild(element);
            // WkFile.MakeFile closes the gzip stream right after this returns, then takes the
            // compressed length as configLength.
            document.Save(os);
        }
    }
}
