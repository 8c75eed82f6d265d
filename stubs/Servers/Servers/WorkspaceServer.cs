// Stands in for the outside workspace server (and the pooled workspace): the Workspace of the GARRETRA interop
// (Close, LanguageService) besides ServerBase's status and information. Its language service runs the steps of
// a submitted program and raises the language events that 013's GARRETRAWorkspaceServerTest handles: a data
// step (DATA name; assignments var = expression; OUTPUT; RUN;) creates a data set in the workspace, a procedure
// step (PROC PRINT or PROC CONTENTS [DATA=name]; RUN;) writes it to the listing; statements are echoed to the
// log with notes and errors, and a step with an error raises StepError.
namespace GARRETRAServers
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;

    using GARRETRA;

    public sealed class WorkspaceServer : ServerBase, Workspace
    {
        public const string ClassId = "440196D4-90F0-11D0-9F41-00A024BB830C";
        public const string PooledClassId = "620963ee-32bf-4128-bf5f-4b0df8ff90eb";

        private readonly Language m_language = new Language();

        public WorkspaceServer(string classIdentifier, string logicalName, string serverName, string host, string owner)
            : base(classIdentifier, logicalName, serverName, host, owner)
        {
        }

        public LanguageService LanguageService
        {
            get { return m_language; }
        }

        public void Close()
        {
            m_language.Closed = true;
            End();
        }

        protected override void AddCategories(IDictionary<string, Attribute[]> categories)
        {
            base.AddCategories(categories);
            categories.Add("LanguageService", new[]
            {
                new Attribute("Submits", "Int64", () => (long)m_language.Submits),
                new Attribute("Steps", "Int64", () => (long)m_language.Steps),
                new Attribute("StepErrors", "Int64", () => (long)m_language.StepErrors),
                new Attribute("DataSets", "Int32", () => m_language.DataSets.Count),
            });
        }

        private sealed class DataSet
        {
            public readonly List<string> Variables = new List<string>();
            public readonly List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();
        }

        private sealed class Language : LanguageService
        {
            /// <summary>RPC_E_DISCONNECTED: the workspace has been closed.</summary>
            private const int RPC_E_DISCONNECTED = unchecked((int)0x80010108);

            public readonly Dictionary<string, DataSet> DataSets = new Dictionary<string, DataSet>(StringComparer.OrdinalIgnoreCase);
            public bool Closed;
            public int Submits, Steps, StepErrors;

            private readonly StringBuilder m_log = new StringBuilder();
            private readonly StringBuilder m_list = new StringBuilder();
            private int m_line;
            private string m_last;

            public event CILanguageEvents_DatastepStartEventHandler DatastepStart;
            public event CILanguageEvents_DatastepCompleteEventHandler DatastepComplete;
            public event CILanguageEvents_ProcStartEventHandler ProcStart;
            public event CILanguageEvents_ProcCompleteEventHandler ProcComplete;
            public event CILanguageEvents_StepErrorEventHandler StepError;
            public event CILanguageEvents_SubmitCompleteEventHandler SubmitComplete;

            public string FlushLog(int numchars)
            {
                return Flush(m_log, numchars);
            }

            public string FlushList(int numchars)
            {
                return Flush(m_list, numchars);
            }

            private string Flush(StringBuilder buffer, int numchars)
            {
                lock (this)
                {
                    int count = Math.Max(0, Math.Min(numchars, buffer.Length));
                    string text = buffer.ToString(0, count);
                    buffer.Remove(0, count);
                    return text;
                }
            }

            /// <summary>
            /// Runs the program's steps in order. A step ends at RUN or QUIT, at the next DATA or PROC, or at
            /// the end of the program. SubmitComplete ends the submission with 0, or 1 after any error.
            /// </summary>
            public void Submit(string Pgm)
            {
                if (Closed)
                {
                    throw new COMException("The workspace has been closed.", RPC_E_DISCONNECTED);
                }
                int errors = 0;
                lock (this)
                {
                    Submits++;
                    List<string> step = null;
                    foreach (string statement in Statements(Pgm))
                    {
                        m_log.AppendFormat(CultureInfo.InvariantCulture, "{0,-6}{1};", ++m_line, statement).AppendLine();
                        string keyword = Regex.Match(statement, @"^\w*").Value.ToUpperInvariant();
                        if (keyword == "DATA" || keyword == "PROC" || keyword == "RUN" || keyword == "QUIT")
                        {
                            errors += RunStep(step);
                            step = keyword == "DATA" || keyword == "PROC" ? new List<string> { statement } : null;
                        }
                        else if (step != null)
                        {
                            step.Add(statement);
                        }
                        else
                        {
                            Error("Statement is not valid or it is used out of proper order.");
                            errors++;
                        }
                    }
                    errors += RunStep(step);
                    m_log.AppendLine();
                }
                if (SubmitComplete != null)
                {
                    SubmitComplete(errors == 0 ? 0 : 1);
                }
            }

            /// <summary>Splits a program into its statements at the semicolons outside quotes.</summary>
            private static IEnumerable<string> Statements(string program)
            {
                foreach (Match match in Regex.Matches(program ?? string.Empty, @"(?:'[^']*'|""[^""]*""|[^;'""])+"))
                {
                    string statement = Regex.Replace(match.Value.Trim(), @"\s+", " ");
                    if (statement.Length > 0)
                    {
                        yield return statement;
                    }
                }
            }

            private void Error(string message)
            {
                m_log.AppendLine("ERROR: " + message);
            }

            private static string DataSetName(string name)
            {
                name = name.ToUpperInvariant();
                return name.Contains(".") ? name : "WORK." + name;
            }

            /// <summary>Runs one step (null: none) and returns its number of errors (0 or 1).</summary>
            private int RunStep(List<string> step)
            {
                if (step == null)
                {
                    return 0;
                }
                Steps++;
                string[] words = step[0].Split(' ');
                bool isData = words[0].Equals("DATA", StringComparison.OrdinalIgnoreCase);
                string procName = isData ? null : (words.Length > 1 ? words[1].ToUpperInvariant() : string.Empty);
                if (isData)
                {
                    if (DatastepStart != null) DatastepStart();
                }
                else if (ProcStart != null)
                {
                    ProcStart(procName);
                }

                bool ok;
                try
                {
                    ok = isData ? RunData(step, words) : RunProc(step, procName, words);
                }
                catch (FormatException e)
                {
                    Error(e.Message);
                    ok = false;
                }
                if (!ok)
                {
                    StepErrors++;
                    m_log.AppendLine("NOTE: The step stopped because of errors.");
                    if (StepError != null) StepError();
                }

                if (isData)
                {
                    if (DatastepComplete != null) DatastepComplete();
                }
                else if (ProcComplete != null)
                {
                    ProcComplete(procName);
                }
                return ok ? 0 : 1;
            }

            private bool RunData(List<string> step, string[] words)
            {
                string name = DataSetName(words.Length > 1 ? words[1] : "DATA" + (DataSets.Count + 1));
                DataSet data = new DataSet();
                Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                bool output = false;
                foreach (string statement in step.GetRange(1, step.Count - 1))
                {
                    Match assignment = Regex.Match(statement, @"^([A-Za-z_]\w*)\s*=\s*(.+)$");
                    if (statement.Equals("OUTPUT", StringComparison.OrdinalIgnoreCase))
                    {
                        data.Rows.Add(new Dictionary<string, object>(row, StringComparer.OrdinalIgnoreCase));
                        output = true;
                    }
                    else if (assignment.Success)
                    {
                        string variable = assignment.Groups[1].Value;
                        if (!data.Variables.Exists(v => v.Equals(variable, StringComparison.OrdinalIgnoreCase)))
                        {
                            data.Variables.Add(variable);
                        }
                        row[variable] = Expression.Evaluate(assignment.Groups[2].Value, row);
                    }
                    else
                    {
                        Error("Statement is not valid: " + statement);
                        return false;
                    }
                }
                if (!output)
                {
                    data.Rows.Add(row);
                }
                DataSets[name] = data;
                m_last = name;
                m_log.AppendFormat(CultureInfo.InvariantCulture, "NOTE: The data set {0} has {1} observations and {2} variables.",
                    name, data.Rows.Count, data.Variables.Count).AppendLine();
                return true;
            }

            private bool RunProc(List<string> step, string procName, string[] words)
            {
                if (procName != "PRINT" && procName != "CONTENTS")
                {
                    Error("Procedure " + procName + " not found.");
                    return false;
                }
                if (step.Count > 1)
                {
                    Error("Statement is not valid: " + step[1]);
                    return false;
                }
                Match option = Regex.Match(step[0], @"\bDATA\s*=\s*([\w.]+)", RegexOptions.IgnoreCase);
                string name = option.Success ? DataSetName(option.Groups[1].Value) : m_last;
                DataSet data;
                if (name == null || !DataSets.TryGetValue(name, out data))
                {
                    Error("File " + (name ?? "_LAST_") + ".DATA does not exist.");
                    return false;
                }

                List<string[]> table = new List<string[]>();
                if (procName == "PRINT")
                {
                    List<string> header = new List<string> { "Obs" };
                    header.AddRange(data.Variables);
                    table.Add(header.ToArray());
                    for (int i = 0; i < data.Rows.Count; i++)
                    {
                        List<string> cells = new List<string> { (i + 1).ToString(CultureInfo.InvariantCulture) };
                        foreach (string variable in data.Variables)
                        {
                            object value;
                            data.Rows[i].TryGetValue(variable, out value);
                            cells.Add(value == null ? "." : Convert.ToString(value, CultureInfo.InvariantCulture));
                        }
                        table.Add(cells.ToArray());
                    }
                    m_log.AppendFormat(CultureInfo.InvariantCulture, "NOTE: There were {0} observations read from the data set {1}.",
                        data.Rows.Count, name).AppendLine();
                }
                else
                {
                    m_list.AppendFormat(CultureInfo.InvariantCulture, "Data Set Name  {0}  Observations  {1}  Variables  {2}",
                        name, data.Rows.Count, data.Variables.Count).AppendLine().AppendLine();
                    table.Add(new[] { "#", "Variable", "Type" });
                    for (int i = 0; i < data.Variables.Count; i++)
                    {
                        bool character = data.Rows.Exists(r => r.ContainsKey(data.Variables[i]) && r[data.Variables[i]] is string);
                        table.Add(new[] { (i + 1).ToString(CultureInfo.InvariantCulture), data.Variables[i], character ? "Char" : "Num" });
                    }
                }

                int[] widths = new int[table[0].Length];
                foreach (string[] cells in table)
                {
                    for (int c = 0; c < cells.Length; c++)
                    {
                        widths[c] = Math.Max(widths[c], cells[c].Length);
                    }
                }
                foreach (string[] cells in table)
                {
                    for (int c = 0; c < cells.Length; c++)
                    {
                        m_list.Append(cells[c].PadLeft(widths[c] + 4));
                    }
                    m_list.AppendLine();
                }
                m_list.AppendLine();
                return true;
            }
        }

        /// <summary>
        /// An assignment's right side: a quoted text, or arithmetic (+ - * / and parentheses) on numbers and
        /// numeric variables. Anything else throws FormatException.
        /// </summary>
        private sealed class Expression
        {
            private readonly string[] m_tokens;
            private readonly IDictionary<string, object> m_variables;
            private int m_position;

            private Expression(string text, IDictionary<string, object> variables)
            {
                List<string> tokens = new List<string>();
                foreach (Match match in Regex.Matches(text, @"\d+(\.\d*)?|\.\d+|[A-Za-z_]\w*|\S"))
                {
                    tokens.Add(match.Value);
                }
                m_tokens = tokens.ToArray();
                m_variables = variables;
            }

            public static object Evaluate(string text, IDictionary<string, object> variables)
            {
                text = text.Trim();
                if (text.Length >= 2 && (text[0] == '\'' || text[0] == '"') && text[text.Length - 1] == text[0])
                {
                    return text.Substring(1, text.Length - 2);
                }
                Expression expression = new Expression(text, variables);
                double value = expression.Sum();
                if (expression.m_position < expression.m_tokens.Length)
                {
                    throw new FormatException("Syntax error at " + expression.m_tokens[expression.m_position] + ".");
                }
                return value;
            }

            private string Peek()
            {
                return m_position < m_tokens.Length ? m_tokens[m_position] : null;
            }

            private double Sum()
            {
                double value = Product();
                while (Peek() == "+" || Peek() == "-")
                {
                    value = m_tokens[m_position++] == "+" ? value + Product() : value - Product();
                }
                return value;
            }

            private double Product()
            {
                double value = Factor();
                while (Peek() == "*" || Peek() == "/")
                {
                    value = m_tokens[m_position++] == "*" ? value * Factor() : value / Factor();
                }
                return value;
            }

            private double Factor()
            {
                string token = Peek();
                m_position++;
                double number;
                object value;
                if (token == "-")
                {
                    return -Factor();
                }
                if (token == "(")
                {
                    double inner = Sum();
                    if (Peek() != ")")
                    {
                        throw new FormatException("Expected ) in the expression.");
                    }
                    m_position++;
                    return inner;
                }
                if (token != null && double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return number;
                }
                if (token != null && m_variables.TryGetValue(token, out value) && value is double)
                {
                    return (double)value;
                }
                throw new FormatException(token == null ? "The expression is incomplete." : "Variable " + token + " is not a numeric variable that has a value.");
            }
        }
    }
}
