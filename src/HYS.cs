/*
 * Evaluates calculator expressions held as text. S_Double, S_Double_S and S_int copy the text into
 * HH.s with QT.StringToSz and reset HH.i to 0, then call BDS_QZ; S_Double and S_Double_S do so
 * only when input_str's bracket check passes. BDS_QZ reads operands and operators through
 * operand_read and str_read, each advancing the shared HH.i, and recurses for bracketed parts.
 * Before that, S_HS can replace function calls such as sin(...) with their values, and FXSZ can
 * replace X, Q and R prefixed literals with decimal text. DToAny and AnyToD convert between bases,
 * and WYS and AWQF use them to apply bit operations to binary fraction digits. Because the buffer
 * and cursor live in HH, one evaluation must finish before another starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JSQ
{
    public class HYS
    {
        /// <summary>
        /// Checks that the brackets in HH.s up to '=' or '\0' pair up. It returns 1 if they do, and
        /// 0 after showing a message if they don't. Each opening bracket pushes its closer onto c,
        /// and each closing bracket pops and compares. Example: "(1+[2)" pushes ')' and ']', then
        /// ')' meets ']' and gives error 02.
        /// </summary>
        public static int input_str()             //输入表达式检查函数
        {
            int i, j;
            int k = 0;
            // Stack of closers still expected, with j as its size, so at most 80 brackets can be
            // open at once.
            char[] c = new char[80];
            i = j = 0;
            k = 1;
            while (HH.s[i] != '=' && HH.s[i] != 0 && k != 0)
            {
                if (HH.s[i] == '(' || HH.s[i] == '[' || HH.s[i] == '{')
                { switch (HH.s[i]) { case '(': c[j++] = ')'; break; case '[': c[j++] = ']'; break; case '{': c[j++] = '}'; break; } }                                                             //括号处理
                else if (HH.s[i] == ')' || HH.s[i] == ']' || HH.s[i] == '}')

                if (j > 0)
                {
                    if (c[--j] != HH.s[i])
                    {
                        MessageBox.Show("表达式输入错误【02】！括号不匹配。");
                        k = 0;

                        break;
                    }
                }
                else
                {
                    // Reached only for a closing bracket with nothing open, as in "1)". This else
                    // pairs with if (j > 0), which is the body of the closing-bracket branch, so
                    // characters other than brackets are not checked.
                    MessageBox.Show("表达式输入错误【01】！可能括号不匹配。");

                    k = 0;
                    break;
                }

                i++;
            }
            // Anything left on the stack means an opening bracket was never closed, as in "(1+2".
            if (j != 0 && k != 0)
            {
                MessageBox.Show("表达式出错【00!】");
                k = 0;
            }
            return k;
        }
        /// <summary>
        /// Reads one number from HH.s at HH.i into a, and the character that ended it into flag,
        /// leaving HH.i just past that character. Spaces are dropped, and reading stops at any
        /// operator, bracket, '=' or '\0'. Example: at "12 + 5", a is 12 and flag is '+'.
        /// </summary>
        public static void str_read(ref double a, ref char flag)
        {
            int i = 0;
            char[] c = new char[30];
            string x1 = "";
            // While nothing has been read, a leading sign as in "-3" is taken as part of the number.
            while (HH.s[HH.i] != 0 && HH.s[HH.i] != '+' && HH.s[HH.i] != '-'
                && HH.s[HH.i] != '(' && HH.s[HH.i] != ')' && HH.s[HH.i] != '=' && HH.s[HH.i] != '^' && HH.s[HH.i] != '*' && HH.s[HH.i] != '/' && HH.s[HH.i] != '%' && HH.s[HH.i] != '~' && HH.s[HH.i] != '!' && HH.s[HH.i] != '|' && HH.s[HH.i] != '&' && HH.s[HH.i] != '@' && HH.s[HH.i] != '<' && HH.s[HH.i] != '>' && HH.s[HH.i] != '#' && HH.s[HH.i] != '[' && HH.s[HH.i] != ']' && HH.s[HH.i] != '{' && HH.s[HH.i] != '}'
                || (i == 0 && (HH.s[HH.i] == '-' || HH.s[HH.i] == '+')))
            {
                if (HH.s[HH.i] != ' ') c[i++] = HH.s[HH.i];

                HH.i++;
            }
            c[i] = '\0';
            x1 = QT.SzToString(c);
            if (x1.Length > 0 && ((x1.Length == 1 && (c[0] >= '0' && c[0] <= '9')) || x1.Length > 1)) a = Convert.ToDouble(x1);
            else a = 0;
            // When the read stops at '\0', flag becomes '\0' and HH.i moves past the terminator,
            // and BDS_QZ ends on that flag.
            flag = HH.s[HH.i++];
        }
        /// <summary>
        /// Reads one operand. A bracketed group is evaluated by a recursive BDS_QZ call that stops
        /// at the matching closer; otherwise str_read reads a number. Either way, flag gets the
        /// operator that follows the operand.
        /// </summary>
        public static void operand_read(ref double a, ref char flag)
        {
            char lch = ' ';
            if (HH.s[HH.i] == '(' || HH.s[HH.i] == '[' || HH.s[HH.i] == '{')
            {
                switch (HH.s[HH.i])
                { case '(': lch = ')'; break; case '[': lch = ']'; break; case '{': lch = '}'; break; }

                HH.i++;
                a = BDS_QZ(lch);
                // BDS_QZ has already consumed the closing bracket, so this takes the character
                // after it; in "(1+2)*3", flag becomes '*'.
                flag = HH.s[HH.i++];
            }
            else str_read(ref a, ref flag);
        }
        /// <summary>
        /// Evaluates from HH.i until ch, '\0' or '=' is read as an operator, and returns the sum.
        /// d1 is the running sum, and x2 is the sign waiting to apply to the next term. The inner
        /// loop folds every other binary operator into the term d3 strictly left to right, all at
        /// one level, so 2^3^2 gives 64 and 2*3^2 gives 36. Example "2+3*4": d1 becomes 2, the term
        /// 3*4 is 12, and 14 is returned.
        /// </summary>
        public static double BDS_QZ(char ch)
        {
            double d1 = 0;
            double d2 = 0;
            double d3 = 0;
            char x2 = '+';
            char x1 = '+';
            char x3 = '+';
            int c1, c2;
            while (x1 != ch && x1 != 0 && x1 != '=')
            {
                operand_read(ref d3, ref x1);
                while (x1 == '^' || x1 == '*' || x1 == '/' || x1 == '|' || x1 == '&' || x1 == '@' || x1 == '<' || x1 == '>' || x1 == '%' || x1 == '#' || x1 == '~' || x1 == '!')
                {
                    // '!' is postfix and takes no right operand: the next character is the operator.
                    if (x1 == '!') x3 = HH.s[HH.i++]; else operand_read(ref d2, ref x3);
                    double xs3, xs2; long n;
                    switch (x1)
                    {
                        case '^': d3 = Math.Pow(d3, d2); break;
                        case '*': d3 = d3 * d2; break;
                        // Division by zero yields 0 rather than infinity.
                        case '/': if (d2 != 0) d3 = d3 / d2; else d3 = 0; break;
                        case '|': d3 = WYS(d3, d2, '|'); break;
                        case '&': d3 = WYS(d3, d2, '&'); break;
                        case '@': d3 = WYS(d3, d2, '^'); break;
                        // Only the right operand is used, so "4~5" and "~5" both give -6.
                        case '~':
                            c1 = (int)d2; c2 = ~c1;
                            d3 = c2; break;
                        case '<':
                            c1 = (int)d3; c2 = (int)d2;
                            c1 = c1 << c2; d3 = c1; break;
                        case '>':
                            c1 = (int)d3; c2 = (int)d2;
                            c1 = c1 >> c2; d3 = c1; break;
                        case '%':
                            // Takes the remainder of the truncated integer parts, and adds the
                            // dividend's fraction back when the divisor is whole: 7.5%2 gives 1.5,
                            // while 7.5%2.5 gives 1. A divisor smaller than 1 in size truncates to
                            // 0, and the integer remainder then throws DivideByZeroException.
                            c1 = (int)d3; c2 = (int)d2; xs3 = d3 - c1; xs2 = d2 - c2; c1 = c1 % c2; if (xs2 == 0) d3 = c1 + xs3; else d3 = c1; break;
                        // The d2-th root of d3: 8#3 gives exp(ln 8 / 3) = 2, and a negative d3
                        // gives NaN.
                        case '#': d3 = Math.Exp(Math.Log(d3) / d2); break;
                        case '!':
                            // 20! is the largest factorial a long holds. Outside 0..20 a message
                            // is shown and d3 keeps its value. Example: "5!+1" gives 121.
                            n = (long)d3; if (n >= 0 && n <= 20) d3 = JC(n);
                            else MessageBox.Show("阶乘n必须为非负数且小于等于20!");
                            break;
                    }
                    x1 = x3;
                }
                // The finished term is added or subtracted by the operator that came before it; x2
                // then takes the operator that ended the term.
                switch (x2)
                {
                    case '+': d1 = d1 + d3; break;
                    case '-': d1 = d1 - d3; break;
                }
                x2 = x1;
            }
            return d1;
        }
        /// <summary>
        /// Bitwise complement extended to a binary fraction. The integer part becomes -j-1, which
        /// equals ~j, and each fraction digit from DToAny is flipped. The flipped fraction is added
        /// when the integer result is positive and subtracted otherwise. Example: 2.25 has the
        /// binary fraction 0.01, flipped to 0.10 or 0.5, so the result is -3 - 0.5 = -3.5.
        /// </summary>
        public static double AWQF(double b)
        {
            int i, j;
            string dstrs;
            string B = "0.";
            j = (int)b;
            double t1, fsb;
            if (Math.Abs(b) >= 1) fsb = Math.Abs(b) - Math.Abs(j); else fsb = Math.Abs(b);
            j = (-j) - 1;
            double fxsb = 0;
            if (fsb != 0)
            {
                dstrs = DToAny(fsb, 2);
                for (i = 2; i < dstrs.Length; i++)
                {
                    if (dstrs[i] == '0') B = B + '1';
                    else B = B + '0';
                }
                fxsb = AnyToD(B, 2);
            }
            t1 = j;
            if (fsb != 0)
            {
                if (t1 > 0) t1 = t1 + fxsb; else t1 = t1 - fxsb;
            }
            return t1;
        }
        /// <summary>
        /// Applies y, which is |, &amp; or ^, separately to the truncated integer parts and to the
        /// binary fraction digits of the absolute values, padding the shorter digit string with
        /// zeros. Example 1.5|2.25: the integers 1|2 give 3, the fractions 0.1 and 0.01 give 0.11
        /// or 0.75, and the result is 3.75.
        /// </summary>
        public static double WYS(double a, double b, char y)
        {
            int i; int j; int c, s;
            string B = "0.";
            string as1, bs1;
            int h1, h2, ret = 0;
            i = (int)a; j = (int)b;
            double fsa;
            if (Math.Abs(a) >= 1) fsa = Math.Abs(a) - Math.Abs(i); else fsa = Math.Abs(a);
            double fsb;
            if (Math.Abs(b) >= 1) fsb = Math.Abs(b) - Math.Abs(j); else fsb = Math.Abs(b);
            switch (y)
            {
                case '|': i = i | j; break;
                case '&': i = i & j; break;
                case '^': i = i ^ j; break;
                case '~': i = ~j; break;
            }
            double fxsb = 0;
            if (fsa != 0 || fsb != 0)
            {
                as1 = DToAny(fsa, 2);
                bs1 = DToAny(fsb, 2);
                if (as1.Length > bs1.Length) c = as1.Length;
                else c = bs1.Length;
                // Index 2 is the first digit after "0."; a zero fraction converts to "0", which
                // adds no digits.
                for (s = 2; s < c; s++)
                {
                    if (s < as1.Length)
                    {
                        if (as1[s] == '1') h1 = 1; else h1 = 0;
                    }
                    else h1 = 0;
                    if (s < bs1.Length)
                    {
                        if (bs1[s] == '1') h2 = 1; else h2 = 0;
                    }
                    else h2 = 0;
                    switch (y)
                    {
                        case '|': ret = h1 | h2; break;
                        case '&': ret = h1 & h2; break;
                        case '^': ret = h1 ^ h2; break;
                        case '~': ret = ~h2; break;
                    }
                    B = B + ret;
                }
                fxsb = AnyToD(B, 2);
            }
            fsa = i;
            if (fxsb != 0)
            {
                // The fraction moves away from zero according to the integer result's sign, so -3
                // with a fraction of 0.5 gives -3.5.
                if (i >= 0) fsa = i + fxsb; else fsa = i - fxsb;
            }
            return fsa;
        }
        /// <summary>
        /// Recursive n!. n must be 0 to 20 for the result to fit a long, and BDS_QZ checks this
        /// before calling.
        /// </summary>
        public static long JC(long n)           //阶乘
        {
            if (n == 0) return 1;

            return n * JC(n - 1);
        }
        /// <summary>
        /// Evaluates s and returns its value. When the text is empty, the bracket check fails or
        /// evaluation throws, it shows a message and returns 0.0000001. Only text before the first
        /// '=' counts, since input_str and BDS_QZ both stop there.
        /// </summary>
        public static double S_Double(string s)
        {
            double t = 0;
            int yy = 0;
            HH.i = 0;
            QT.StringToSz(HH.s, s);
            yy = input_str();
            if (HH.s[0] == 0) { MessageBox.Show("给的是空串！"); return 0.0000001; }
            else
            {
                if (yy != 0 && HH.s[0] != 0)
                {
                    try
                    { t = BDS_QZ('\0'); }
                    catch { MessageBox.Show("运算符输入有错误！"); t = 0.0000001; }
                }
                else t = 0.0000001;
            }
            return t;
        }
        /// <summary>
        /// Unlike S_Double, it evaluates even when the text is empty or the bracket check fails,
        /// catches no exception, and truncates the result toward zero, so "7/2" gives 3.
        /// </summary>
        public static int S_int(string Text)
        {
            double t = 0;
            int yy = 0;
            HH.i = 0;
            QT.StringToSz(HH.s, Text);
            yy = input_str();
            if (HH.s[0] == 0) MessageBox.Show("给的是空串！");
            t = BDS_QZ('\0');
            return (int)t;
        }
        /// <summary>
        /// Takes the same steps as S_Double, but returns the value as text, or an empty string on
        /// any failure.
        /// </summary>
        public static string S_Double_S(string s)
        {
            string t = "";
            double d = 0;
            int y = 0;
            HH.i = 0;
            QT.StringToSz(HH.s, s);
            y = input_str();
            if (HH.s[0] == 0) { MessageBox.Show("给的是空串！"); return ""; }
            else
            {
                if (y != 0 && HH.s[0] != 0)
                {
                    try
                    {
                        d = BDS_QZ('\0');
                        t = d.ToString();
                    }
                    catch { MessageBox.Show("运算符输入有错误！"); t = ""; }
                }
                else t = "";
            }
            return t;
        }
        /// <summary>
        /// Replaces each call to a listed function in s with its value as text, one name at a time,
        /// always at the first remaining occurrence, until none is left. Example: "2*sqrt(9)"
        /// becomes "2*3", ready for S_Double.
        /// </summary>
        public static string S_HS(string s)
        {
            int m, n, x;
            // sinh, cosh and tanh come before sin, cos and tan, so "sin" is never matched inside
            // "sinh".
            string[] st = { "log", "ln", "sqrt", "exp", "sinh", "cosh", "tanh", "sin", "cos", "tan" };
            string s1, s2; s1 = ""; s2 = "";
            for (x = 0; x < st.Length; x++)
                do
                {
                    m = s.IndexOf(st[x]);
                    if (m != -1)
                    {
                        s1 = "";
                        // The call runs from the name to the first ')', so grouping inside an
                        // argument must use [ ] or { }, as in sin([10+20]*2). A name with no ')'
                        // after it makes s[n] throw, and HSJS catches that.
                        for (n = m; n < s.Length && s[n] != ')'; n++)
                        {
                            s1 = s1 + s[n];
                        }
                        if (s[n] == ')') s1 = s1 + ')';
                        s2 = HS_JS(st[x], s1);
                        s = s.Remove(m, s1.Length);
                        s = s.Insert(m, s2);
                    }
                }
                while (m != -1);
            return s;

        }
        /// <summary>
        /// Evaluates the call text ss, such as "sin(30)", for function s. The part from the first
        /// '(' on goes through S_Double, then the named Math function is applied and the result is
        /// returned as text.
        /// </summary>
        public static string HS_JS(string s, string ss)
        {
            string ss1 = "";
            int i, j;
            i = 0; j = 0;
            for (; i < ss.Length; i++)
            {
                if (ss[i] == '(')
                {
                    j = 1;
                }
                if (j == 1)
                {
                    ss1 = ss1 + ss[i];
                }
            }
            double d = S_Double(ss1);
            switch (s)
            {
                case "sinh": d = Math.Sinh(d); break;
                case "cosh": d = Math.Cosh(d); break;
                case "tanh": d = Math.Tanh(d); break;
                case "sin":
                    // With HH.JD at 0 the argument is in degrees, so sin(30) becomes sin(pi/6),
                    // about 0.5.
                    if (HH.JD == 0) d = d * Math.PI / 180;
                    d = Math.Sin(d); break;
                case "cos":
                    if (HH.JD == 0) d = d * Math.PI / 180;
                    d = Math.Cos(d); break;
                case "tan":
                    if (HH.JD == 0) d = d * Math.PI / 180;
                    d = Math.Tan(d); break;
                case "sqrt": d = Math.Sqrt(d); break;
                case "exp": d = Math.Exp(d); break;
                case "ln": d = Math.Log(d); break;
                case "log": d = Math.Log10(d); break;
            }
            return d.ToString();
        }
        /// <summary>
        /// Runs S_HS, and if it throws, shows a message and returns an empty string.
        /// </summary>
        public static string HSJS(string s)
        {
            string t = "";
            try { t = S_HS(s); }
            catch { MessageBox.Show("输入有错误！"); }
            return t;
        }
        /*****************************itoa******************************/
        public static string DToAny(double DB, int Type)
        {
            // Writes DB in base Type using the digits of TypeChar, keeping the sign. The integer
            // part comes from repeated division and the fraction from repeated multiplication.
            // Example: 10.625 in base 2 gives "1010.101". A whole number has no point, so 0 gives
            // "0".
            string TypeChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            long Zheng;                     //整数部分；
            double XiaoS;                   //小数部分；
            string Zheng_s = "";            //存储整数部分转换的串；
            string XiaoS_S = "";            //存储小数部分转换的串；
            char fh;
            if (DB < 0)
                fh = '-';
            else
                fh = '+';
            DB = Math.Abs(DB);
            Zheng = (long)Math.Floor(DB);
            XiaoS = DB - Zheng;
            if (Zheng == 0) Zheng_s = "0";
            while (Zheng > 0)               //把整数部分转换成字符串；
            {
                Zheng_s = TypeChar[(int)(Zheng % Type)] + Zheng_s;
                Zheng = Zheng / Type;
            }
            int i = 0;
            do
            {
                if (XiaoS == 0)             //如果小数部分为零则转换完成，跳出循环；
                    break;
                XiaoS_S += TypeChar[(int)Math.Floor(XiaoS * Type)];
                // Removes the digit just written, leaving the rest of the fraction for the next
                // digit.
                XiaoS = XiaoS * Type - (int)Math.Floor(XiaoS * Type);
                i++;
            } while ((XiaoS != 0 && (i < 12)));   //把小数部分转换成字符串；
            if (fh == '-') Zheng_s = fh + Zheng_s;
            if (XiaoS_S == "") return Zheng_s;
            else return Zheng_s + "." + XiaoS_S;
        }
        /***************************atoi**********************************/
        public static double AnyToD(string s, int Type)
        {
            // Reads s in base Type with an optional sign. Digits left of '.' are weighted Type^0,
            // Type^1 and so on from the right, and digits after it Type^-1, Type^-2 and so on.
            // Example: "-0.11" in base 2 gives -0.75. An empty s throws at s[0].
            char flag, x;
            int i = 0;
            int start1, i2, j, v;
            double dou = 0;
            if (s[0] == '-') { flag = '-'; i = 1; }
            else if (s[0] == '+') { flag = '+'; i = 1; }
            else { flag = '+'; i = 0; }

            start1 = s.IndexOf(".");
            if (start1 == -1) start1 = s.Length;

            i2 = start1 - 1;
            j = 0;
            while (i2 >= i)//把整数部分转换成整数；
            {
                x = s[i2];
                v = Z_H(x);
                dou += v * Math.Pow(Type, j);
                i2--;
                j++;
            }
            if (start1 != s.Length)//转换小数；
            {
                i2 = start1 + 1;
                j = -1;
                while (i2 < s.Length)//把小数转换成小数；
                {
                    x = s[i2];
                    v = Z_H(x);
                    dou += v * Math.Pow(Type, j);
                    i2++;
                    j--;
                }
            }
            if (flag == '-')
                dou = -dou;
            return dou;
        }
        /// <summary>
        /// Gives the value of a digit 0-9 or a-f in either case. Any other character counts as 0,
        /// and no digit is checked against the base.
        /// </summary>
        public static int Z_H(char c)
        {
            int v;
            switch (c)
            {
                case '0': v = 0; break;
                case '1': v = 1; break;
                case '2': v = 2; break;
                case '3': v = 3; break;
                case '4': v = 4; break;
                case '5': v = 5; break;
                case '6': v = 6; break;
                case '7': v = 7; break;
                case '8': v = 8; break;
                case '9': v = 9; break;
                case 'A': v = 10; break;
                case 'a': v = 10; break;
                case 'B': v = 11; break;
                case 'b': v = 11; break;
                case 'C': v = 12; break;
                case 'c': v = 12; break;
                case 'D': v = 13; break;
                case 'd': v = 13; break;
                case 'E': v = 14; break;
                case 'e': v = 14; break;
                case 'F': v = 15; break;
                case 'f': v = 15; break;
                default: v = 0; break;
            }
            return v;
        }
        /************************FXSZ******************************/
        public static string FXSZ(string ss)
        {
            // Replaces each literal in ss written as X (base 16), Q (base 8) or R (base 2)
            // followed by its digits with its decimal value as text, leaving the rest unchanged.
            // Example: "X1F+Q17" becomes "31+15".
            string s;
            int i, j, l, Type = 0;
            double k;
            string ss1, ss2;
            char[] zZ = new char[3] { 'X', 'Q', 'R' };
            s = ss;
            for (l = 0; l < zZ.Length; l++)
                do
                {
                    i = s.IndexOf(zZ[l].ToString());
                    if (i != -1)
                    {
                        ss1 = "";
                        j = i + 1;
                        // A sign is taken only right after the letter, then digits, '.' and a-f or
                        // A-F follow, whatever the base. A prefix letter with nothing after it
                        // leaves ss1 empty, AnyToD then throws, and Z_SJZ catches that.
                        while (j < s.Length && ((j == i + 1 && s[j] == '+') || (j == i + 1 && s[j] == '-') || (s[j] >= '0' && s[j] <= '9') || s[j] == '.' || (s[j] >= 'a' && s[j] <= 'f') || (s[j] >= 'A' && s[j] <= 'F')))
                        {
                            ss1 = ss1 + s[j];
                            j++;
                        }
                        switch (zZ[l])
                        {
                            case 'X': Type = 16; break;
                            case 'Q': Type = 8; break;
                            case 'R': Type = 2; break;
                            default: Type = 10; break;
                        }
                        k = AnyToD(ss1, Type);
                        ss2 = k.ToString();
                        // Puts the letter back so that Remove covers the whole literal.
                        ss1 = zZ[l] + ss1;
                        s = s.Remove(i, ss1.Length);
                        s = s.Insert(i, ss2);
                    }
                }
                while (i != -1);
            return s;
        }
        /// <summary>
        /// Runs FXSZ, and if it throws, shows a message and returns an empty string.
        /// </summary>
        public static string Z_SJZ(string s)
        {
            string t = "";
            try
            {
                t = FXSZ(s);
            }
            catch { MessageBox.Show("输入有错误！"); }
            return t;
        }
    }
}
