// Stands in for the outside metadata server's search expressions (XMLSelect search and association search):
// Type[condition]... or * for any type, or a bare condition. A condition compares an attribute
// (@Name='x'; =: ignores case; != ; contains finds a part, ignoring case), tests a path of associations
// (ParentTree/Tree[condition]/ParentTree/Tree[...], a step may follow a condition without the /), and joins
// conditions with and, or and parentheses. Attribute names match in any letter case.
namespace GARRETRAServers
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Xml;

    internal abstract class Search
    {
        /// <summary>E_INVALIDARG, the HRESULT of a search the server cannot read.</summary>
        private const int E_INVALIDARG = unchecked((int)0x80070057);

        public abstract bool Matches(XmlElement item);

        public static Search Parse(string text, MetadataRequests store)
        {
            Parser parser = new Parser(text, store);
            Search search;
            if (parser.Peek("*") || (parser.PeekName() && parser.Peek("[", 1)))
            {
                search = new Step(null, parser.Name(), parser.Conditions());
            }
            else
            {
                search = parser.Or();
            }
            parser.End();
            return search;
        }

        private sealed class Compare : Search
        {
            private readonly string m_attribute;
            private readonly string m_op;
            private readonly string m_value;

            public Compare(string attribute, string op, string value)
            {
                m_attribute = attribute;
                m_op = op;
                m_value = value;
            }

            public override bool Matches(XmlElement item)
            {
                string value = MetadataRequests.AttributeOf(item, m_attribute);
                switch (m_op)
                {
                    case "=":
                        return value == m_value;
                    case "=:":
                        return string.Equals(value, m_value, StringComparison.OrdinalIgnoreCase);
                    case "!=":
                        return value != m_value;
                    default:
                        return value.IndexOf(m_value, StringComparison.OrdinalIgnoreCase) >= 0;
                }
            }
        }

        private sealed class Join : Search
        {
            private readonly bool m_and;
            private readonly Search m_left;
            private readonly Search m_right;

            public Join(bool and, Search left, Search right)
            {
                m_and = and;
                m_left = left;
                m_right = right;
            }

            public override bool Matches(XmlElement item)
            {
                return m_and ? m_left.Matches(item) && m_right.Matches(item) : m_left.Matches(item) || m_right.Matches(item);
            }
        }

        /// <summary>
        /// One step: with an association, true when a member of it of the type meets the conditions (and the
        /// next step); without one, the item itself is tested.
        /// </summary>
        private sealed class Step : Search
        {
            private readonly MetadataRequests m_store;
            private readonly string m_association;
            private readonly string m_type;
            private readonly List<Search> m_conditions;

            public Step(MetadataRequests store, string association, string type, List<Search> conditions)
            {
                m_store = store;
                m_association = association;
                m_type = type;
                m_conditions = conditions;
            }

            public Step(string association, string type, List<Search> conditions)
                : this(null, association, type, conditions)
            {
            }

            public Step Next { get; set; }

            public override bool Matches(XmlElement item)
            {
                if (m_association == null)
                {
                    return Meets(item);
                }
                foreach (XmlElement member in m_store.Members(item, m_association))
                {
                    if (Meets(member) && (Next == null || Next.Matches(member)))
                    {
                        return true;
                    }
                }
                return false;
            }

            private bool Meets(XmlElement item)
            {
                if (m_type != "*" && !string.Equals(item.LocalName, m_type, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                return m_conditions.TrueForAll(c => c.Matches(item));
            }
        }

        private sealed class Parser
        {
            private readonly List<string> m_tokens = new List<string>();
            private readonly string m_text;
            private readonly MetadataRequests m_store;
            private int m_next;

            public Parser(string text, MetadataRequests store)
            {
                m_text = text;
                m_store = store;
                int i = 0;
                while (i < text.Length)
                {
                    char c = text[i];
                    if (char.IsWhiteSpace(c))
                    {
                        i++;
                    }
                    else if (c == '\'' || c == '"')
                    {
                        int end = text.IndexOf(c, i + 1);
                        if (end < 0)
                        {
                            throw Error();
                        }
                        m_tokens.Add(text.Substring(i, end - i + 1));
                        i = end + 1;
                    }
                    else if (char.IsLetterOrDigit(c) || c == '_')
                    {
                        int start = i;
                        while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.'))
                        {
                            i++;
                        }
                        m_tokens.Add(text.Substring(start, i - start));
                    }
                    else if ((c == '=' && i + 1 < text.Length && text[i + 1] == ':') || (c == '!' && i + 1 < text.Length && text[i + 1] == '='))
                    {
                        m_tokens.Add(text.Substring(i, 2));
                        i += 2;
                    }
                    else if ("[]()/@*=".IndexOf(c) >= 0)
                    {
                        m_tokens.Add(c.ToString());
                        i++;
                    }
                    else
                    {
                        throw Error();
                    }
                }
            }

            public bool Peek(string token, int ahead = 0)
            {
                return m_next + ahead < m_tokens.Count && m_tokens[m_next + ahead] == token;
            }

            public bool PeekName()
            {
                return m_next < m_tokens.Count && (char.IsLetterOrDigit(m_tokens[m_next][0]) || m_tokens[m_next][0] == '_')
                    && m_tokens[m_next] != "and" && m_tokens[m_next] != "or" && m_tokens[m_next] != "contains";
            }

            public string Name()
            {
                if (!Peek("*") && !PeekName())
                {
                    throw Error();
                }
                return m_tokens[m_next++];
            }

            private void Expect(string token)
            {
                if (!Peek(token))
                {
                    throw Error();
                }
                m_next++;
            }

            public void End()
            {
                if (m_next != m_tokens.Count)
                {
                    throw Error();
                }
            }

            public List<Search> Conditions()
            {
                List<Search> conditions = new List<Search>();
                while (Peek("["))
                {
                    m_next++;
                    conditions.Add(Or());
                    Expect("]");
                }
                return conditions;
            }

            public Search Or()
            {
                Search search = And();
                while (Peek("or"))
                {
                    m_next++;
                    search = new Join(false, search, And());
                }
                return search;
            }

            private Search And()
            {
                Search search = Primary();
                while (Peek("and"))
                {
                    m_next++;
                    search = new Join(true, search, Primary());
                }
                return search;
            }

            private Search Primary()
            {
                if (Peek("("))
                {
                    m_next++;
                    Search inner = Or();
                    Expect(")");
                    return inner;
                }
                if (Peek("@"))
                {
                    m_next++;
                    string attribute = Name();
                    string op = m_next < m_tokens.Count ? m_tokens[m_next++] : null;
                    if (op != "=" && op != "=:" && op != "!=" && op != "contains")
                    {
                        throw Error();
                    }
                    if (m_next >= m_tokens.Count || (m_tokens[m_next][0] != '\'' && m_tokens[m_next][0] != '"'))
                    {
                        throw Error();
                    }
                    string literal = m_tokens[m_next++];
                    return new Compare(attribute, op, literal.Substring(1, literal.Length - 2));
                }
                return Path();
            }

            private Step Path()
            {
                string association = Name();
                Expect("/");
                Step step = new Step(m_store, association, Name(), Conditions());
                if (Peek("/"))
                {
                    m_next++;
                }
                if (PeekName())
                {
                    step.Next = Path();
                }
                return step;
            }

            private COMException Error()
            {
                return new COMException("The search " + m_text + " cannot be read.", E_INVALIDARG);
            }
        }
    }
}
