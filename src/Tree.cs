/*
 * Node of the parse tree built by C3Parser: nonterminals carry only a type, terminals also carry
 * the token text, and children keep insertion order. toText renders it as an indented outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TorviZa
{
    public class Tree
    {
        public String type = null;
        public String value = null; // exists if type is a terminal
        public List<Tree> childs = null;
        public
        Tree(String pType)
        {
            type = pType;
        }

        public
        Tree(String pType, String pValue)
        {
            type = pType;
            value = pValue;
        }

        public
        void addChild(Tree child)
        {
            if (childs == null)
            {
                childs = new List<Tree>();
            }
            childs.Add(child);
        }

        /// <summary>
        /// Each node prints +type, plus a tab and "= value" for terminals, indented by its depth,
        /// then its children one space deeper, then a closing -type line only if it has children;
        /// e.g. an id leaf x at depth 2 prints two spaces, +id, a tab and = x.
        /// </summary>
        public static
        String toText(Tree tree, int level)
        {
            StringBuilder outs = new StringBuilder();
            outs.Append(STR.spaces(level));
            outs.Append("+" + tree.type);
            if (tree.value != null)
            {
                outs.Append("\t = " + tree.value);
            }
            outs.Append("\n");
            if (tree.childs != null)
            {
                foreach (Tree t in tree.childs)
                {
                    outs.Append(Tree.toText(t, level+1));
                }
                outs.Append(STR.spaces(level) + "-" + tree.type + "\n");
            }
            return outs.ToString();
        }

        public override string ToString()
        {
            return Tree.toText(this, 0);
        }

    }
}
