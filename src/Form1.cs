/*
 * Evaluates assignment expressions in three button-driven stages that pass their results to each
 * other as text in the form's text boxes, so any stage can be rerun after a box is edited. The
 * lexer (button2_Click, getLAToken) cuts textBoxInput into "ATR:str" lines in textBoxLA. SA
 * (button3) reads those lines back and turns them into reverse Polish with an operator stack,
 * writing textBoxPolish. exePolish (button1) reads that box and the symbol table box, evaluates on
 * a value stack and writes assignments back to textBoxSymbol. Both stacks share the index stackP,
 * which each stage resets to 0 before use; with checkBox1 checked, tokens, pushes, pops and
 * executed operators are shown in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        //変数定義
        public int numStab;
        /// <summary>
        /// Symbol table. Only the first numStab entries are in use; the slots after them are not
        /// read.
        /// </summary>
        public Form1.nameSet[] STab = new Form1.nameSet[500];
        /// <summary>
        /// Output of SA and input of exePolish. Operands keep the VAR or NUM attribute they had in
        /// LAData, and operators are stored as OPE tokens; numPolish counts the entries in use.
        /// </summary>
        public Form1.token[] Polish = new Form1.token[500];
        public int numPolish;
        
        /// <summary>
        /// Value stack for exePolish. An entry named "*VALUE*" carries a computed number, and any
        /// other name is a variable whose value is looked up in STab only when it is used.
        /// </summary>
        public Form1.nameSet[] Stack = new Form1.nameSet[500];
        /// <summary>
        /// Next free slot, shared by Stack and StackOpe, so each stack holds at most 500 entries;
        /// initialize and initializeSA reset it to 0.
        /// </summary>
        public int stackP;
        /// <summary>
        /// Operator stack for SA; each entry carries the priority it was pushed with, from priority
        /// or singleOpe.
        /// </summary>
        public Form1.opeSet[] StackOpe = new Form1.opeSet[500];
        /// <summary>
        /// Input not yet consumed by the lexer; each token is cut off its front.
        /// </summary>
        public string Alltext;
        /// <summary>
        /// Each of these characters is returned on its own as an operator token, and each one ends
        /// a name or a number.
        /// </summary>
        public string Delimiter = "()+-*/=";
        /// <summary>
        /// Digits which, together with '.', start and continue a number token.
        /// </summary>
        public string Number = "0123456789";
        public int numLA;
        /// <summary>
        /// Tokens read back from textBoxLA for SA; numLA counts them.
        /// </summary>
        public Form1.token[] LAData = new Form1.token[500];

        public Form1()
        {
            InitializeComponent();
        }

        //構造体定義
        public struct nameSet
        {
            public string name;   //変数名
            public double value;  //値
            public nameSet(string n, double v)
            {
                this.name = n;
                this.value = v;
            }
        }

        public struct opeSet
        {
            public string name;   //演算子
            public int value;	  //優先度
            public opeSet(string n, int v)
            {
                this.name = n;
                this.value = v;
            }
        }

        /// <summary>
        /// One token, which is also the parsed form of one "ATR:str" line.
        /// </summary>
        public struct token
        {
            public string atr;   //トークンの属性
            public string str;   //トークンの内容
            public token(string a, string s)
            {
                // The attribute is upper-cased, so the lexer's "Ope", "Num" and "Var" match the
                // "OPE", "NUM" and "VAR" that SA and exePolish compare against, however a
                // read-back line was typed.
                this.atr = a.ToUpper();
                this.str = s;
            }
        }

        //スタック操作
        //スタックにデータを格納
        private void push(Form1.nameSet X)
        {
            // On overflow the value is dropped after the message and stackP is left unchanged.
            if (this.stackP < 500)
            {
                this.Stack[this.stackP] = X;
                if (this.checkBox1.Checked)
                {
                    MessageBox.Show("push(" + this.stackP.ToString() + ")" + X.name + " Value=" + X.value.ToString());
                }
                this.stackP++;
            }
            else
            {
                MessageBox.Show("Stack Over");
            }
        }

        //スタックからデータを取り出す
        private Form1.nameSet pop()
        {
            if (this.stackP > 0)
            {
                this.stackP--;
                Form1.nameSet result = this.Stack[this.stackP];
                if (this.checkBox1.Checked)
                {
                    MessageBox.Show("pop(" + this.stackP.ToString() + ")" + result.name + " Value=" + result.value.ToString());
                }
                return result;
            }
            // On an empty stack the caller gets a placeholder named "*Error*" with value 0.
            // exePolish refuses it as an assignment target, and as an operand evalDT looks it up
            // like a variable, which gives 0 unless STab has that name.
            MessageBox.Show("Stack Empty");
            return new Form1.nameSet("*Error*", 0.0);
        }

        //演算子用スタック
        //スタックに演算子を格納
        private void pushOpe(Form1.opeSet X)
        {
            // Shares stackP with push, so the same 500-slot limit applies.
            if (this.stackP < 500)
            {
                this.StackOpe[this.stackP] = X;
                if (this.checkBox1.Checked)
                {
                    MessageBox.Show("push(" + this.stackP.ToString() + ")" + X.name + " Priority=" + X.value.ToString());
                }
                this.stackP++;
                return;
            }
            MessageBox.Show("Stack Over");
        }
        //スタックから演算子を取り出す
        private Form1.opeSet popOpe()
        {
            if (this.stackP > 0)
            {
                this.stackP--;
                Form1.opeSet result = this.StackOpe[this.stackP];
                if (this.checkBox1.Checked)
                {
                    MessageBox.Show("pop(" + this.stackP.ToString() + ")" + result.name + " Priority=" + result.value.ToString());
                }
                return result;
            }
            MessageBox.Show("Stack Empty");
            return new Form1.opeSet("*Error*", 0);
        }
        //記号表の各行を分析して記号表に格納
        private Form1.nameSet sepValue(string X)
        {
            // Example: "B12 = 20" splits into "B12 " and " 20", giving name "B12" and value 20,
            // since double.Parse accepts the surrounding spaces. A line without '=' has no
            // array[1] and throws.
            string[] array = X.Split('=');
            string n = array[0].Trim(' ');
            double v = double.Parse(array[1]);
            return new Form1.nameSet(n, v);
        }
        //逆ポーランドの各行を分析して配列に格納
        private Form1.token setPolish(string X)
        {
            // Example: "OPE:+" gives attribute "OPE" and text "+". button2_Click and dspPolish
            // write this same format.
            string[] array = X.Split(':');
            string atr = array[0].Trim(' ');
            string str = array[1].Trim(' ');
            return new Form1.token(atr, str);
        }
        private void setValue(string Name, double V)
        {
            //tstab[numStab].name:=要素名
            this.STab[this.numStab].name = Name;
            // Name was first copied into the slot just past the used entries as a sentinel, so
            // this search always stops, at numStab at the latest.
            int i;
            for (i = 0; this.STab[i].name != Name; i++) { }
            this.STab[i].value = V;
            // Stopping at the sentinel slot means the name was new, so that slot becomes a used
            // entry; an existing name keeps its place and only its value changes.
            if (i >= this.numStab) { this.numStab++; }
            // textBoxSymbol is rewritten after each assignment, so the next initialize reads the
            // new values back.
            this.dspName();
        }
        //Symbol Tableから名前を指定して値を見る
        private double getValue(string Name)
        {
            // Linear search of the used entries only; a name that is not in the table reads as 0.
            for (int i = 0; i < this.numStab; i++)
            {
                if (STab[i].name == Name) { return STab[i].value; }
            }
            return 0;
        }
        //記号表の各列を記号表に格納
        private void outStab(string s)
        {
            // Appends without checking for a duplicate name; getValue then finds the first entry
            // with that name.
            this.STab[this.numStab] = sepValue(s);
            this.numStab++;
        }
        //逆ポーランドデータをPolish[]に変換。
        private void outSPolish(string s)
        {
            this.Polish[this.numPolish] = this.setPolish(s);
            this.numPolish++;
        }
        //配列の初期化
        private void initialize()
        {
            //記号表（デバッグ用）を作る
            this.numStab = 0;
            for (int i = 0; i < this.textBoxSymbol.Lines.Length; i++)
            {
                // Lines shorter than two characters are skipped, such as the empty last line left
                // by the final "\r\n" that dspName and dspPolish write.
                if (this.textBoxSymbol.Lines[i].Length >= 2)
                {
                    this.outStab(this.textBoxSymbol.Lines[i]);
                }
            }
            //逆ポーランド　入力子の作成
            this.numPolish = 0;
            for (int i = 0; i < this.textBoxPolish.Lines.Length; i++)
            {
                if (this.textBoxPolish.Lines[i].Length >= 2)
                {
                    this.outSPolish(this.textBoxPolish.Lines[i]);
                }
            }
            // Resets the shared index so exePolish's value stack starts empty.
            this.stackP = 0;
        }

        private void outLAData(string s)
        {
            this.LAData[this.numLA] = this.setPolish(s);
            this.numLA++;
        }
        private void initializeSA()
        {
            //語彙解析結果　入力子の作成
            this.numLA = 0;
            for (int i = 0; i < this.textBoxLA.Lines.Length; i++)
            {
                if (this.textBoxLA.Lines[i].Length >= 2)
                {
                    this.outLAData(this.textBoxLA.Lines[i]);
                }
            }
            this.stackP = 0;
        }
        /// <summary>
        /// Variables are pushed with value 0 and resolved from STab only here, so reading an
        /// assignment target never happens.
        /// </summary>
        private double evalDT(Form1.nameSet X)
        {
            if (X.name == "*VALUE*")
            {
                return X.value;
            }
            return getValue(X.name);
        }
        /// <summary>
        /// Worked example with the default input and table: "AB 1.5 B12 CA + * D * 10 / =" gives
        /// 20+30=50, 1.5*50=75, 75*40=3000 and 3000/10=300, then stores 300 in AB.
        /// </summary>
        private void exePolish()
        {
            this.initialize();
            for (int i = 0; i < this.numPolish; i++)
            {
                if (this.Polish[i].atr == "VAR")
                {
                    // Only the name matters here; evalDT or the assignment resolves it later.
                    this.push(new Form1.nameSet(this.Polish[i].str, 0.0));
                }
                else if (this.Polish[i].atr == "OPE")
                {
                    if (this.checkBox1.Checked)
                    {
                        MessageBox.Show("演算実行　" + this.Polish[i].str);
                    }
                    // The top of the stack is the right operand. Example: "A B -" gives VB=B, then
                    // VA=A, and the result is A-B.
                    Form1.nameSet right = this.pop();
                    double VB = this.evalDT(right);
                    // Unary operators from singleOpe take one operand: "$+" passes it through and
                    // "$-" negates it.
                    if (this.Polish[i].str == "$+")
                    {
                    }
                    else if (this.Polish[i].str == "$-")
                    {
                        VB = -VB;
                    }
                    else
                    {
                        Form1.nameSet left = this.pop();
                        // For "=" the right value is stored in the left variable and is also
                        // pushed below as the result, so "A B 3 = =" sets B and then A to 3.
                        if (this.Polish[i].str == "=")
                        {
                            // An assignment target must be a variable, not a computed value or
                            // the "*Error*" that pop returns on underflow.
                            if (left.name == "*VALUE*" || left.name == "*Error*")
                            {
                                MessageBox.Show("代入に矛盾があります");
                            }
                            else
                            {
                                this.setValue(left.name, VB);
                            }
                        }
                        else
                        {
                            double VA = this.evalDT(left);
                            if (this.Polish[i].str == "+")
                            {
                                VB = VA + VB;
                            }
                            else if (this.Polish[i].str == "-")
                            {
                                VB = VA - VB;
                            }
                            else if (this.Polish[i].str == "*")
                            {
                                VB = VA * VB;
                            }
                            else if (this.Polish[i].str == "/")
                            {
                                VB = VA / VB;
                            }
                            else
                            {
                                MessageBox.Show("演算子の例外");
                            }
                        }
                    }
                    this.push(new Form1.nameSet("*VALUE*", VB));
                }
                else
                {
                    // Any attribute other than VAR and OPE, such as NUM from the lexer, is taken
                    // as a number.
                    this.push(new Form1.nameSet("*VALUE*", double.Parse(this.Polish[i].str)));
                }
            }
        }
        //記号表の内容を記号表テキストボックスに表示する
        private void dspName()
        {
            // Writes "name=value" lines, the format that sepValue reads back.
            string text = "";
            for (int i = 0; i < this.numStab; i++)
            {
                text = text + this.STab[i].name + "=" + this.STab[i].value.ToString() + "\r\n";
            }
            this.textBoxSymbol.Text = text;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            this.exePolish();
        }
        /// <summary>
        /// Copies the input into Alltext, which the lexer consumes from the front.
        /// </summary>
        private void startLA()
        {
            //入力文字列をAlltextに転送し、文頭の区切り文字を除く
            this.Alltext = this.textBoxInput.Text.TrimStart();
        }
        /// <summary>
        /// getLAToken has already cut the first character from Alltext. The loop's step removes a
        /// character only after it has been appended, so the character that ends the number stays
        /// in Alltext for the next token: "1.5* (" gives "1.5" and leaves "* (". A second '.' is
        /// reported but still appended.
        /// </summary>
        private Form1.token numberProc(string ch)
        {
            bool dotSeen = false;
            string text;
            if (ch == ".")
            {
                dotSeen = true;
            }
            // dotSeen records whether a '.' has been seen, so a second one is reported.
            for (text = ch; this.Alltext != ""; Alltext = this.Alltext.Substring(1, this.Alltext.Length - 1))
            {
                ch = this.Alltext.Substring(0, 1);
                if (!(ch == "." || Number.IndexOf(ch) > -1))
                {
                    break;
                }
                if (ch == ".")
                {
                    if (dotSeen)
                    {
                        MessageBox.Show(".の位置の誤り");
                    }
                    dotSeen = true;
                }
                text += ch;
            }
            return new Form1.token("Num", text);
        }
        /// <summary>
        /// A name runs until a space or a Delimiter character, so digits and any other characters
        /// belong to it: "B12 +" gives "B12" and leaves " +".
        /// </summary>
        private Form1.token nameProc(string ch)
        {
            string text = ch;
            while (this.Alltext != "")
            {
                ch = this.Alltext.Substring(0, 1);
                if (ch == " " || this.Delimiter.IndexOf(ch) > -1)
                {
                    break;
                }
                text += ch;
                this.Alltext = this.Alltext.Substring(1, this.Alltext.Length - 1);
                if (this.Alltext == "")
                {
                    break;
                }
            }
            return new Form1.token("Var", text);
        }
        /// <summary>
        /// Operator characters are checked first, then '.' or a digit starts a number, and anything
        /// else starts a name.
        /// </summary>
        private Form1.token getLAToken()
        {
            //入力文字列文頭のスペースを削除する
            this.Alltext = this.Alltext.TrimStart();
            //入力文字列が空（トークンの最後）かどうか、調べる
            Form1.token result;
            if (this.Alltext == "")
            {
                // This token ends button2_Click's loop and is not written out.
                result = new Form1.token("$EOF$", "$EOF$");
            }
            else
            {
                //文頭の一文字を取り出し入力文字列から削除する
                string ch = this.Alltext.Substring(0, 1);
                this.Alltext = this.Alltext.Substring(1, this.Alltext.Length - 1);
                //調べた字句が演算子記号表Delimiterにあれば、それを演算子トークンとして返す
                if (this.Delimiter.IndexOf(ch) > -1)
                {
                    return new Form1.token("Ope", ch);
                }
                //取り出した字句が数値の初文字なら、数値の残りの部分を取り出し渡す
                if (ch == "." || Number.IndexOf(ch)>-1)
                {
                    return numberProc(ch);
                }
                result = nameProc(ch);
            }
            return result;
        }
        //逆ポーランド記法を表示
        private void dspPolish()
        {
            // Writes "ATR:str" lines, which initialize reads back through setPolish.
            string text = "";
            for (int i = 0; i < this.numPolish; i++)
            {
                text = text + this.Polish[i].atr + ":" + this.Polish[i].str + "\r\n";
            }
            this.textBoxPolish.Text = text;
        }
        /// <summary>
        /// With the default input, textBoxLA gets one line per token, such as "VAR:AB", "OPE:=",
        /// "NUM:1.5" and "OPE:*".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.startLA();
            string text = "";
            Form1.token laToken;
            for (laToken = this.getLAToken(); laToken.atr != "$EOF$"; laToken = this.getLAToken())
            {
                string newLine = laToken.atr + ":" + laToken.str;
                text = text + newLine + "\r\n";
                if (this.checkBox1.Checked)
                {
                    MessageBox.Show(newLine);
                }
            }
            this.textBoxLA.Text = text;
        }
        //演算子の優先度計算
        private int priority(string s)
        {
            // Binary priorities put "=" lowest, then + and -, then * and /. ")" returns -1 so SA
            // sends it to rightParPop. Any other text, including "(" after an operand, returns 0
            // and is reported by SA.
            if (s == "=")
            {
                return 10;
            }
            if (s == "+" || s == "-")
            {
                return 20;
            }
            if (s == "*" || s == "/")
            {
                return 30;
            }
            if (s == ")")
            {
                return -1;
            }
            return 0;
        }

        //e7:$が先頭にある演算子⇒単項演算子
        private void singleOpe(string s)
        {
            // Called where an operand is expected. Unary + and - are renamed "$+" and "$-" and
            // pushed with priority 200, above every binary priority, so operationProc emits them
            // before any binary operator that follows. "(" gets 0, below every binary priority, so
            // operationProc stops popping there.
            if (s == "+" || s == "-")
            {
                this.pushOpe(new Form1.opeSet("$" + s, 200));
                return;
            }
            if (s == "(")
            {
                this.pushOpe(new Form1.opeSet("(", 0));
                return;
            }
            MessageBox.Show("演算子エラー");
        }
        //演算対象のデータを逆ポーランド配列に格納する
        private int operandProc(Form1.token S)
        {
            // Operands go straight to the output; returning 1 tells SA that an operand has been
            // seen.
            this.Polish[this.numPolish] = S;
            this.numPolish++;
            return 1;
        }
        //右括弧が来たときのスタック演算
        private void rightParPop()
        {
            // Emits operators down to the matching "(", which is then discarded rather than
            // written to Polish.
            if (this.stackP > 0)
            {
                for (Form1.opeSet opeSet = this.popOpe(); opeSet.name != "("; opeSet = this.popOpe())
                {
                    this.Polish[this.numPolish] = new Form1.token("OPE", opeSet.name);
                    this.numPolish++;
                    if (this.stackP <= 0)
                    {
                        // The stack ran out without a "(", so the ")" has no partner.
                        MessageBox.Show("左カッコが足りません");
                        break;
                    }
                }
                return;
            }
            MessageBox.Show("左カッコが足りません");
        }
        //e7:二項演算子⇒優先順位にしたがいスタックの演算子を取り出し逆ポーランドを作る
        private int operationProc(string s, int Opt)
        {
            if (this.stackP > 0)
            {
                while (this.stackP > 0)
                {
                    // Pops while the top priority is greater than or equal to the new one, so
                    // equal priorities associate left: "A-B-C" becomes "A B - C -". "=" is the
                    // exception and associates right: "A=B=3" becomes "A B 3 = =".
                    if (this.StackOpe[this.stackP - 1].value < Opt || (s == "=" && this.StackOpe[this.stackP - 1].value == Opt))
                    {
                        break;
                    }
                    Form1.opeSet opeSet = this.popOpe();
                    this.Polish[this.numPolish] = new Form1.token("OPE", opeSet.name);
                    this.numPolish++;
                }
            }
            // The new operator is pushed only after the stacked operators of higher or equal
            // priority have been emitted; returning 0 makes SA expect an operand next.
            this.pushOpe(new Form1.opeSet(s, Opt));
            return 0;
        }
        //e7:に戻り、stackに残っている演算子を取り出す
        private void endPop()
        {
            // Emits the operators still on the stack, top first, to finish the expression.
            while (this.stackP > 0)
            {
                Form1.opeSet opeSet = this.popOpe();
                this.Polish[this.numPolish] = new Form1.token("OPE", opeSet.name);
                this.numPolish++;
            }
        }
        //構文解析
        private void SA()
        {
            this.initializeSA();        //配列の初期化
            // operandSeen is 0 while an operand is expected and 1 after one has been seen. A ")"
            // leaves it at 1.
            int operandSeen = 0;        //初項
            this.numPolish = 0;         //配列の項番
            for (int i = 0; i < this.numLA; i++)
            {
                // Example with the default input: AB, =, 1.5, *, (, B12, +, CA, ), *, D, /, 10
                // becomes "AB 1.5 B12 CA + * D * 10 / =".
                string atr = this.LAData[i].atr.ToUpper();
                if (operandSeen == 0)
                {
                    if (atr == "OPE")
                    {
                        this.singleOpe(this.LAData[i].str);
                    }
                    else
                    {
                        operandSeen = this.operandProc(this.LAData[i]);
                    }
                }
                else if (atr == "OPE")
                {
                    int prio = this.priority(this.LAData[i].str);
                    if (prio == 0)
                    {
                        MessageBox.Show("演算子エラー");
                    }
                    else if (prio < 0)
                    {
                        this.rightParPop();
                    }
                    else
                    {
                        operandSeen = this.operationProc(this.LAData[i].str, prio);
                    }
                }
                else
                {
                    // Two operands in a row: the second one is reported and left out of the
                    // output.
                    MessageBox.Show("演算子がありません");
                }
            }
            this.endPop();
            this.dspPolish();
        }
        private void button3_Click(object sender, EventArgs e)
        {
            this.SA();
        }
    }
}
