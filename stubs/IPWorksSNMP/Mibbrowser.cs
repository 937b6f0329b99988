// Stand-in for the nsoftware IPWorks SNMP Mibbrowser: reads SMIv1/SMIv2 MIB text files offline.
//   Node assignments  name OBJECT IDENTIFIER ::= { parent 3 }  (also OBJECT-TYPE, OBJECT-IDENTITY,
//   MODULE-IDENTITY, NOTIFICATION-TYPE, OBJECT-GROUP, NOTIFICATION-GROUP, MODULE-COMPLIANCE,
//   AGENT-CAPABILITIES; named arcs such as { iso org(3) dod(6) 1 } define their nodes too) give
//   the name/OID tree; name TRAP-TYPE ... ::= n gives an SMIv1 trap. Comments,
//   quoted text and MACRO ... END bodies are skipped; everything else is ignored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace nsoftware.IPWorksSNMP
{
    /// <summary>
    /// Loads MIB modules and looks up node names, traps and notifications in them.
    /// </summary>
    public class Mibbrowser
    {
        private static readonly string[] s_definitionKeywords =
        {
            "OBJECT", "OBJECT-TYPE", "OBJECT-IDENTITY", "MODULE-IDENTITY", "NOTIFICATION-TYPE", "TRAP-TYPE",
            "OBJECT-GROUP", "NOTIFICATION-GROUP", "MODULE-COMPLIANCE", "AGENT-CAPABILITIES"
        };

        // Node name -> (parent name or null for a root, arcs below the parent).
        private readonly Dictionary<string, KeyValuePair<string, int[]>> m_nodes = new Dictionary<string, KeyValuePair<string, int[]>>();
        private readonly List<string> m_notifications = new List<string>();
        private readonly List<KeyValuePair<string, int>> m_traps = new List<KeyValuePair<string, int>>();

        public Mibbrowser()
        {
            Define("ccitt", null, new[] { 0 });
            Define("iso", null, new[] { 1 });
            Define("joint-iso-ccitt", null, new[] { 2 });
        }

        /// <summary>
        /// Handles OnTrapNode.
        /// </summary>
        public delegate void OnTrapNodeHandler(object sender, MibbrowserTrapNodeEventArgs e);

        /// <summary>
        /// Handles OnMibNode.
        /// </summary>
        public delegate void OnMibNodeHandler(object sender, MibbrowserMibNodeEventArgs e);

        /// <summary>
        /// Raised by ListTraps once per TRAP-TYPE.
        /// </summary>
        public event OnTrapNodeHandler OnTrapNode;

        /// <summary>
        /// Raised by ListNotifications once per NOTIFICATION-TYPE.
        /// </summary>
        public event OnMibNodeHandler OnMibNode;

        /// <summary>
        /// The name of the node SelectNode selected.
        /// </summary>
        public string NodeLabel { get; private set; }

        /// <summary>
        /// Adds the definitions of a MIB module file to those already loaded; a name defined
        /// again replaces the earlier one, so loading a file twice is harmless. Throws when the
        /// file cannot be read or holds no module.
        /// </summary>
        public void LoadMib(string fileName)
        {
            List<string> tokens = Tokenize(File.ReadAllText(fileName));
            if (!tokens.Contains("DEFINITIONS"))
            {
                throw new InvalidDataException(fileName + " is not a MIB module.");
            }

            string name = null;
            string keyword = null;
            for (int i = 0; i < tokens.Count - 1; i++)
            {
                string token = tokens[i];
                if (token == "MACRO")
                {
                    i = tokens.IndexOf("END", i);
                    if (i < 0)
                    {
                        break;
                    }
                }
                else if (char.IsLower(token[0]) && s_definitionKeywords.Contains(tokens[i + 1]))
                {
                    name = token;
                    keyword = tokens[i + 1];
                    i++;
                }
                else if (token == "::=" && name != null)
                {
                    int number;
                    if (keyword == "TRAP-TYPE" && int.TryParse(tokens[i + 1], out number))
                    {
                        m_traps.RemoveAll(trap => trap.Key == name);
                        m_traps.Add(new KeyValuePair<string, int>(name, number));
                    }
                    else if (keyword != "TRAP-TYPE" && tokens[i + 1] == "{")
                    {
                        i = ReadOidValue(tokens, i + 2, name);
                        if (keyword == "NOTIFICATION-TYPE" && !m_notifications.Contains(name))
                        {
                            m_notifications.Add(name);
                        }
                    }

                    name = null;
                }
            }
        }

        /// <summary>
        /// Selects the node with this dotted OID (e.g. "1.3.6.1.6.3.1.1.5.1") or name; throws
        /// when no loaded module defines it.
        /// </summary>
        public void SelectNode(string node)
        {
            string wanted = node.Trim().TrimStart('.');
            NodeLabel = m_nodes.ContainsKey(wanted) ? wanted : m_nodes.Keys.FirstOrDefault(name => Resolve(name, 0) == wanted);
            if (NodeLabel == null)
            {
                throw new ArgumentException("No loaded MIB defines " + node + ".");
            }
        }

        /// <summary>
        /// Raises OnTrapNode for every TRAP-TYPE loaded, before returning.
        /// </summary>
        public void ListTraps()
        {
            foreach (KeyValuePair<string, int> trap in m_traps)
            {
                OnTrapNode?.Invoke(this, new MibbrowserTrapNodeEventArgs(trap.Key, trap.Value));
            }
        }

        /// <summary>
        /// Raises OnMibNode for every NOTIFICATION-TYPE loaded, before returning.
        /// </summary>
        public void ListNotifications()
        {
            foreach (string name in m_notifications)
            {
                OnMibNode?.Invoke(this, new MibbrowserMibNodeEventArgs(name, Resolve(name, 0)));
            }
        }

        /// <summary>
        /// Splits MIB text into words, numbers and the symbols ::= { } ( ) , ; leaving out
        /// comments (-- to the end of the line or the next --) and quoted text.
        /// </summary>
        private static List<string> Tokenize(string text)
        {
            List<string> tokens = new List<string>();
            StringBuilder word = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (char.IsLetterOrDigit(c) || c == '_' || (c == '-' && (i + 1 >= text.Length || text[i + 1] != '-')))
                {
                    word.Append(c);
                    continue;
                }

                if (word.Length > 0)
                {
                    tokens.Add(word.ToString());
                    word.Clear();
                }

                if (c == '-')
                {
                    int end = text.IndexOf('\n', i);
                    int close = text.IndexOf("--", i + 2, StringComparison.Ordinal);
                    i = close >= 0 && (end < 0 || close < end) ? close + 1 : (end < 0 ? text.Length : end);
                }
                else if (c == '"')
                {
                    int close = text.IndexOf('"', i + 1);
                    i = close < 0 ? text.Length : close;
                }
                else if (c == ':' && string.CompareOrdinal(text, i, "::=", 0, 3) == 0)
                {
                    tokens.Add("::=");
                    i += 2;
                }
                else if (!char.IsWhiteSpace(c))
                {
                    tokens.Add(c.ToString());
                }
            }

            if (word.Length > 0)
            {
                tokens.Add(word.ToString());
            }

            return tokens;
        }

        /// <summary>
        /// Reads { parent n label(n) ... } from index start and defines name; returns the index of
        /// the closing brace.
        /// </summary>
        private int ReadOidValue(List<string> tokens, int start, string name)
        {
            string parent = null;
            List<int> arcs = new List<int>();
            int i = start;
            for (; i < tokens.Count && tokens[i] != "}"; i++)
            {
                int number;
                if (int.TryParse(tokens[i], out number))
                {
                    arcs.Add(number);
                }
                else if (i + 3 < tokens.Count && tokens[i + 1] == "(" && int.TryParse(tokens[i + 2], out number))
                {
                    arcs.Add(number);
                    Define(tokens[i], parent, arcs.ToArray());
                    parent = tokens[i];
                    arcs.Clear();
                    i += 3;
                }
                else
                {
                    parent = tokens[i];
                }
            }

            Define(name, parent, arcs.ToArray());
            return i;
        }

        private void Define(string name, string parent, int[] arcs)
        {
            m_nodes[name] = new KeyValuePair<string, int[]>(parent, arcs);
        }

        /// <summary>
        /// The dotted OID of a node, or null when a parent on its path is not loaded.
        /// </summary>
        private string Resolve(string name, int depth)
        {
            KeyValuePair<string, int[]> node;
            if (depth > 128 || !m_nodes.TryGetValue(name, out node))
            {
                return null;
            }

            string prefix = node.Key == null ? null : Resolve(node.Key, depth + 1);
            if (node.Key != null && prefix == null)
            {
                return null;
            }

            IEnumerable<string> parts = node.Value.Select(arc => arc.ToString());
            return string.Join(".", prefix == null ? parts : new[] { prefix }.Concat(parts));
        }
    }

    /// <summary>
    /// One SMIv1 trap definition; the object stays valid after the event.
    /// </summary>
    public class MibbrowserTrapNodeEventArgs : EventArgs
    {
        public MibbrowserTrapNodeEventArgs(string trapName, int specificTrap)
        {
            TrapName = trapName;
            SpecificTrap = specificTrap;
        }

        public string TrapName { get; }

        public int SpecificTrap { get; }
    }

    /// <summary>
    /// One MIB node (a NOTIFICATION-TYPE for ListNotifications).
    /// </summary>
    public class MibbrowserMibNodeEventArgs : EventArgs
    {
        public MibbrowserMibNodeEventArgs(string nodeLabel, string nodeOid)
        {
            NodeLabel = nodeLabel;
            NodeOid = nodeOid;
        }

        public string NodeLabel { get; }

        /// <summary>
        /// The node's dotted OID, or null when a parent on its path is not loaded.
        /// </summary>
        public string NodeOid { get; }
    }
}
