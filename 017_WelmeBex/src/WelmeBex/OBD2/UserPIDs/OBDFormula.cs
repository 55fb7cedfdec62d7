using System;
using System.Collections.Generic;
using System.Globalization;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// An arithmetic formula over the data bytes of a reply: the letters A, B, C ... stand for the
    /// first, second, third ... data byte; numbers (decimal, or hex with 0x), + - * /, unary minus
    /// and parentheses are allowed, e.g. "(A*256+B)/4". An empty formula has no expression.
    /// </summary>
    public class OBDFormula
    {
        private readonly string text;
        private readonly Func<byte[], double> expression;

        private OBDFormula(string text, Func<byte[], double> expression)
        {
            this.text = text;
            this.expression = expression;
        }

        public bool IsEmpty
        {
            get { return expression == null; }
        }

        /// <summary>
        /// Throws FormatException when the text is not a formula.
        /// </summary>
        public static OBDFormula Parse(string text)
        {
            text = text ?? string.Empty;
            if (text.Trim().Length == 0)
            {
                return new OBDFormula(string.Empty, null);
            }
            Parser parser = new Parser(text);
            Func<byte[], double> expression = parser.ParseExpression();
            parser.SkipBlanks();
            if (!parser.AtEnd)
            {
                throw new FormatException(string.Format(CultureInfo.CurrentCulture, "Unexpected '{0}' in formula.", parser.Current));
            }
            return new OBDFormula(text.Trim(), expression);
        }

        /// <summary>
        /// The formula's value for the data bytes. A letter beyond the data reads as 0.
        /// </summary>
        public double Evaluate(byte[] data)
        {
            if (expression == null)
            {
                throw new InvalidOperationException("The formula is empty.");
            }
            return expression(data ?? new byte[0]);
        }

        public override string ToString()
        {
            return text;
        }

        private class Parser
        {
            private readonly string text;
            private int position;

            public Parser(string text)
            {
                this.text = text;
            }

            public bool AtEnd
            {
                get { return position >= text.Length; }
            }

            public char Current
            {
                get { return text[position]; }
            }

            public void SkipBlanks()
            {
                while (!AtEnd && char.IsWhiteSpace(Current))
                {
                    position++;
                }
            }

            private bool Take(char c)
            {
                SkipBlanks();
                if (!AtEnd && Current == c)
                {
                    position++;
                    return true;
                }
                return false;
            }

            public Func<byte[], double> ParseExpression()
            {
                Func<byte[], double> left = ParseTerm();
                while (true)
                {
                    if (Take('+'))
                    {
                        Func<byte[], double> l = left, r = ParseTerm();
                        left = d => l(d) + r(d);
                    }
                    else if (Take('-'))
                    {
                        Func<byte[], double> l = left, r = ParseTerm();
                        left = d => l(d) - r(d);
                    }
                    else
                    {
                        return left;
                    }
                }
            }

            private Func<byte[], double> ParseTerm()
            {
                Func<byte[], double> left = ParseFactor();
                while (true)
                {
                    if (Take('*'))
                    {
                        Func<byte[], double> l = left, r = ParseFactor();
                        left = d => l(d) * r(d);
                    }
                    else if (Take('/'))
                    {
                        Func<byte[], double> l = left, r = ParseFactor();
                        left = d => l(d) / r(d);
                    }
                    else
                    {
                        return left;
                    }
                }
            }

            private Func<byte[], double> ParseFactor()
            {
                if (Take('-'))
                {
                    Func<byte[], double> operand = ParseFactor();
                    return d => -operand(d);
                }
                if (Take('('))
                {
                    Func<byte[], double> inner = ParseExpression();
                    if (!Take(')'))
                    {
                        throw new FormatException("Missing ')' in formula.");
                    }
                    return inner;
                }
                SkipBlanks();
                if (AtEnd)
                {
                    throw new FormatException("The formula ends too early.");
                }
                if (char.IsDigit(Current) || Current == '.')
                {
                    double number = ParseNumber();
                    return d => number;
                }
                char letter = char.ToUpperInvariant(Current);
                if (letter >= 'A' && letter <= 'Z')
                {
                    position++;
                    int index = letter - 'A';
                    return d => index < d.Length ? d[index] : 0.0;
                }
                throw new FormatException(string.Format(CultureInfo.CurrentCulture, "Unexpected '{0}' in formula.", Current));
            }

            private double ParseNumber()
            {
                int start = position;
                if (Current == '0' && position + 1 < text.Length && char.ToUpperInvariant(text[position + 1]) == 'X')
                {
                    position += 2;
                    int hexStart = position;
                    while (!AtEnd && Uri.IsHexDigit(Current))
                    {
                        position++;
                    }
                    return long.Parse(text.Substring(hexStart, position - hexStart), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                while (!AtEnd && (char.IsDigit(Current) || Current == '.'))
                {
                    position++;
                }
                return double.Parse(text.Substring(start, position - start), NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }
    }
}
