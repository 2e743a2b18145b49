/*
 * Turns source text into a parse tree by recursive descent: the constructor scans and classifies
 * every token, then parse walks them. The parse methods share the cursor idx and an explicit stack
 * of Tree nodes. push opens a nonterminal, and next checks the current token's type, attaches it
 * as a leaf of the node on top and advances. pop closes the top node after checking its type and
 * hangs it under the node below. Any unexpected token or mismatched pop throws via error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TorviZa
{
    public class C3Parser
    {
        private String text = null;      // 入力文字列全体
        private List<String> tokens;    // scan した結果
        private List<String> types;     // token の意味的型
        /// <summary>
        /// Starts at 0 and moves only forward, one step per successful next; parse does not reset
        /// it.
        /// </summary>
        private int idx;                // 処理中の token のインデックス
        private Stack<Tree> stack;      // Tree を作る
        private String KEYWORDS = "|if|for|while|";
        private String OP1 = "++|--";
        private String OP2 = "+|-|*|/|^|sin";
        /// <summary>
        /// Entries are matched whole, so "&lt;" and "&lt;=" are told apart; the scanner keeps a run
        /// like "&lt;=" as one token.
        /// </summary>
        private String BOP = "==|!=|<=|>=|<|>";
        private String ITEM = "id|number|string";
        private StringBuilder toCodeText = new StringBuilder();

        // [input]
        // pText : C3 source code
        public 
        C3Parser(String pText)
        {
            text = pText;
            tokens = RegexScanner.scan(text);
            types = new List<String>();
            for (int i = 0; i < tokens.Count; i++)
            {
                String type = tokenToType(tokens[i]);
                types.Add(type);
                IO.debug("token[" + i + "] =\t" + tokens[i] + "\t" + type);
            }
        }

        /// <summary>
        /// Always throws, so code after a call to error does not run.
        /// </summary>
        public
        void error(String msg)
        {
            IO.debug("Error : token[" + idx + "]=" + tokens[idx]);
            IO.debug("   " + msg);
            throw new Exception(msg);
        }

        public
        String tokenToType(String token)
        {
            if (("|" + KEYWORDS + "|").IndexOf("|" + token + "|") >= 0)
            {
                return token;
            }
            else if (token[0] == '"')
            {
                return "string";
            }
            else
            {
                float n;
                // A signed token such as -2 or a decimal such as 3.5 also parses, giving "number".
                if (float.TryParse(token, out n))
                {
                    return "number";
                }
                else if (token.Equals("sin"))
                {
                    // Tested before the letter check so that sin gets its own type, which OP2
                    // lists.
                    return token;
                }
                else if (char.IsLetter(token[0]))
                {
                    return "id";
                }
                else
                {
                    return token;
                }
            }
        }

        public bool isNext(String pTypes)
        {
            if (idx >= tokens.Count)
            {
                return false;
            }
            return STR.isFoundAt(types[idx], pTypes);
        }

        // [ next ]
        // type is not pTypes, than it cause an error. use matters.
        public 
        String next(String pTypes)
        {
            if (isNext(pTypes))
            {
                addChild(types[idx], tokens[idx]);
                IO.debug(stack.Count, "token[" + idx + "] =\t" + tokens[idx] + "\t" + types[idx]);
                return tokens[idx++];
            }
            else
            {
                error("next token " + tokens[idx] + " is not in type:" + pTypes);
                return null;
            }
        }

        // [ Tree を作る push/pop/addChild ]
        public
        Tree push(String pType)
        {
            IO.debug(stack.Count, "+" + pType);
            Tree symbol = new Tree(pType);
            stack.Push(symbol);
            return symbol;
        }

        public
        Tree pop(String pType)
        {
           
            // A different type on top means some parse method left another node open, and error
            // throws; otherwise the node becomes the last child of the node below it.
            Tree symbol = stack.Pop();
            IO.debug(stack.Count, "-" + symbol.type);
            if (!symbol.type.Equals(pType))
            {
                error("pop type=" + symbol.type + " should be " + pType);
            }
            if (stack.Count > 0)
            {
                stack.Peek().addChild(symbol);
            }
            return symbol;
        }

        public
        Tree addChild(String pType, String pValue)
        {
            // Leaves are attached at once, nonterminals only when popped; the stack must not be
            // empty here.
            Tree symbol = new Tree(pType, pValue);
            stack.Peek().addChild(symbol);
            return symbol;
        }

        public
        Tree parse()
        {
            IO.debug("================= Parse Begin =================");
            stack = new Stack<Tree>();
            Tree tree = new Tree("PROG");
            stack.Push(tree);

            parseBaseList();


            IO.debug("================= Parse Tree ===============");
            IO.debug(tree.ToString());

            // Success means only the root remains; idx is not compared with the token count, and
            // parseBaseList also stops at a top-level "}".
            if (stack.Count == 1)
            {
                return stack.Pop();
            }
            else
            {
                error("parse fail : stack.count = " + stack.Count);
                return null;
            }
        }

        // the function "parse" uses functions that begin with "parse."

        public 
        void parseFor()
        {
            // Grammar: for ( Stmt ; Bexp ; Stmt ) Block, all kept under one FOR node.
            push("FOR");
            next("for");
            next("(");
            parseStmt();
            next(";");
            parseBexp();
            next(";");
            parseStmt();
            next(")");
            parseBlock();
            pop("FOR");
        }

        public 
        void parseBlock()
        {
            push("BLOCK");
            next("{");
            parseBaseList();
            next("}");
            pop("BLOCK");
        }

        public 
        void parseBaseList()
        {
            push("BaseList");
            // Stops at "}" without consuming it, leaving it for parseBlock's next("}").
            while (idx < tokens.Count && isNext("}") == false)
            {
                parseBase();
            }
            pop("BaseList");
        }

        public 
        void parseBase()
        {
            push("BASE");
            // Either a for loop, or a statement followed by its ";" and any trailing string
            // tokens, all kept under BASE.
            if (isNext("for"))
            {
                parseFor();
            }
            else
            {
                parseStmt();
                next(";");
                while (isNext("string"))
                {
                    next("string");
                }
            }
            pop("BASE");
        }

        public
        void parseStmt()
        {
            // Attached before STMT is pushed, so this leading string belongs to the enclosing
            // node, not to STMT.
            if (isNext("string"))
            {
                next("string");
            }
            push("STMT");
            next("id");
            if (isNext("="))
            {
                next("=");
                parseExp();
            }

            // Each optional tail is tried in order: f(a) is a call, i++ is an id plus ++, and x =
            // a + b is an assignment.
            if (isNext("("))
            {
                next("(");
                First();
                next(")");
            }
            if (isNext(OP2))
            {
                next(OP2);
                parseExp1();
            }
            if (isNext(OP1))
            {
                next(OP1);
            }

            // Only an assignment's parseExp leaves an EXP open here; a call or ++/-- opens none.
            if (stack.Peek().type.Equals("EXP"))
            {
                pop("EXP");
            }
            pop("STMT");
        }

        public
        void parseArgList()
        {
            push("ArgList");
            parseExp();
            while (isNext(","))
            {
                next(",");
                parseExp();
            }
            pop("ArgList");
        }

        public
        void parseExp()
        {
            // EXP is closed here only when the expression starts with an operator or is directly
            // followed by ")"; otherwise this returns with EXP still open for the caller to pop.
            // Example x = a + b; the chain takes a, + and b, then ";" is next, so EXP stays open.
            push("EXP");

            if(isNext(ITEM))           
            {
                next(ITEM);
                parseExp1();
            }
            if (isNext(OP2))
            {
                next(OP2);
                parseExp1();
            }
            else if (isNext(")"))
            {
            }
            else
            {
                return;
            }
            
            pop("EXP");
        }

        public
        void parseExp1()
        {
            // Opens no node: items, operators and parenthesized groups become flat leaves of
            // whatever is open, so a * (b + c) gives a, *, (, a First node and ), with no
            // precedence structure.
            if (isNext(ITEM))           
            {
                next(ITEM);
                parseExp1();
            }
            if (isNext(OP2))
            {
                next(OP2);
                parseExp1();
            }
            if (isNext("("))            
            {
                next("(");
                First();
                next(")");
                parseExp1();
            }
        }

        private void First_end()
        {
             
                parseExp1();
                if (isNext(")"))                     
                {
                    next(")");
                    First_end();
                } 
        }


        private void First()
        {
            push("First");
            parseExp();
            if (isNext("("))            
            {
                next("(");
                First();
                next(")");
            }
            
            if (isNext(OP2))
            {
                next(OP2);
                parseExp1();
                // Closes the EXP that parseExp left open; pop throws if another node is on top.
                pop("EXP");
            }
            pop("First");
        }

        public 
        void parseBexp()
        {
            // Grammar: Exp BOP Exp. Each Exp is followed by a comparison or ";", so parseExp
            // leaves its EXP open and it is closed right after.
            push("BEXP");
            parseExp();
            pop("EXP");
            next(BOP);
            parseExp();
            pop("EXP");
            pop("BEXP");
        }
    }
}
