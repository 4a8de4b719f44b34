using System.Collections.Generic;
using System.Drawing;

namespace GifManager
{
    /// <summary>
    /// 八分木で減色するアニメーションGIFエンコーダ。
    /// 色はR、G、Bの1ビットごとに1段下り、葉が256を超える間、一番深い節をその色の平均の葉にまとめる。
    /// </summary>
    public class OctreeAnimatedGifEncoder : AnimatedGifEncoder
    {
        private const int MAX_COLORS = 256;

        private class Node
        {
            public Node[] children = new Node[8];
            public bool leaf;
            public int count, red, green, blue, index;
        }

        protected override Color[] Quantize(int[] pixels, byte[] indices)
        {
            Node root = new Node();
            List<Node>[] reducible = new List<Node>[8];
            for (int level = 0; level < 8; level++)
            {
                reducible[level] = new List<Node>();
            }
            int leaves = 0;
            foreach (int argb in pixels)
            {
                Node node = root;
                for (int level = 0; !node.leaf; level++)
                {
                    int i = ChildIndex(argb, level);
                    if (node.children[i] == null)
                    {
                        node.children[i] = new Node { leaf = level == 7 };
                        if (level == 7)
                        {
                            leaves++;
                        }
                        else
                        {
                            reducible[level + 1].Add(node.children[i]);
                        }
                    }
                    node = node.children[i];
                }
                node.count++;
                node.red += (argb >> 16) & 0xFF;
                node.green += (argb >> 8) & 0xFF;
                node.blue += argb & 0xFF;
                while (leaves > MAX_COLORS)
                {
                    leaves -= Reduce(reducible);
                }
            }

            List<Color> palette = new List<Color>();
            MakePalette(root, palette);
            for (int p = 0; p < pixels.Length; p++)
            {
                Node node = root;
                for (int level = 0; !node.leaf; level++)
                {
                    node = node.children[ChildIndex(pixels[p], level)];
                }
                indices[p] = (byte)node.index;
            }
            return palette.ToArray();
        }

        private static int ChildIndex(int argb, int level)
        {
            int shift = 7 - level;
            return ((argb >> (16 + shift)) & 1) << 2 | ((argb >> (8 + shift)) & 1) << 1 | ((argb >> shift) & 1);
        }

        /// <summary>
        /// 一番深い節の子をまとめて葉にする。減った葉の数を返す。
        /// </summary>
        private static int Reduce(List<Node>[] reducible)
        {
            int level = 7;
            while (reducible[level].Count == 0)
            {
                level--;
            }
            Node node = reducible[level][reducible[level].Count - 1];
            reducible[level].RemoveAt(reducible[level].Count - 1);
            int removed = -1;
            foreach (Node child in node.children)
            {
                if (child != null)
                {
                    node.count += child.count;
                    node.red += child.red;
                    node.green += child.green;
                    node.blue += child.blue;
                    removed++;
                }
            }
            node.children = new Node[8];
            node.leaf = true;
            return removed;
        }

        private static void MakePalette(Node node, List<Color> palette)
        {
            if (node.leaf)
            {
                node.index = palette.Count;
                palette.Add(Color.FromArgb(node.red / node.count, node.green / node.count, node.blue / node.count));
                return;
            }
            foreach (Node child in node.children)
            {
                if (child != null)
                {
                    MakePalette(child, palette);
                }
            }
        }
    }
}
