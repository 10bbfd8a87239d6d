// Stands in for Microsoft.JScript.dll (JScript .NET), which Debian's Mono does not have.
// ArrayObject: a JScript array as the callers read it (length, indexer).
// JScriptCodeProvider: compiles the small class scripts that HookCS.FWebKbd.InitJS generates
// (import / package / class ... extends / function / array literals) by rewriting them to C#
// and handing them to the C# compiler of the running framework.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.JScript
{
    /// <summary>
    /// JScript の配列
    /// </summary>
    public class ArrayObject
    {
        private readonly List<object> m_Items = new List<object>();

        public ArrayObject(params object[] items)
        {
            m_Items.AddRange(items);
        }

        public virtual object length
        {
            get { return m_Items.Count; }
        }

        public object this[int index]
        {
            get { return m_Items[index]; }
        }
    }

    /// <summary>
    /// JScript コンパイラ（C# に書き換えてコンパイル）
    /// </summary>
    public class JScriptCodeProvider : CodeDomProvider
    {
        [Obsolete]
        public override ICodeGenerator CreateGenerator()
        {
            // Throws here, where JScript .NET's provider returns a JScript code generator.
            throw new NotSupportedException();
        }

        [Obsolete]
        public override ICodeCompiler CreateCompiler()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Here the JScript source is rewritten to C# and built by the C# compiler. JScript .NET
        /// compiles JScript itself.
        /// </summary>
        public override CompilerResults CompileAssemblyFromSource(CompilerParameters options, params string[] sources)
        {
            // 参照名の大文字小文字は Windows と同じく区別しない（実行中のフレームワークのフォルダの名前に合わせる）
            string[] files = Directory.GetFiles(Path.GetDirectoryName(typeof(object).Assembly.Location), "*.dll");
            for (int i = 0; i < options.ReferencedAssemblies.Count; i++)
            {
                foreach (string file in files)
                {
                    if (string.Compare(Path.GetFileName(file), options.ReferencedAssemblies[i], true) == 0)
                    {
                        options.ReferencedAssemblies[i] = Path.GetFileName(file);
                    }
                }
            }
            string[] cs = new string[sources.Length];
            for (int i = 0; i < sources.Length; i++)
            {
                cs[i] = ToCSharp(sources[i]);
            }
            using (CodeDomProvider csc = CodeDomProvider.CreateProvider("CSharp"))
            {
                return csc.CompileAssemblyFromSource(options, cs);
            }
        }

        /// <summary>
        /// JScript の書式を C# に置き換える
        /// </summary>
        private static string ToCSharp(string js)
        {
            string src = Regex.Replace(js, @"^\s*import\s+", "using ", RegexOptions.Multiline);
            src = Regex.Replace(src, @"\bpackage\s+(\w+)", "namespace $1");
            src = Regex.Replace(src, @"\bclass\s+(\w+)\s+extends\s+", "class $1 : ");
            src = Regex.Replace(src, @"\bfunction\s+(\w+)\s*\(\s*\)", "public void $1()");
            // 行末の ; が省略された文
            src = Regex.Replace(src, @"\)(\s*)\}", ");$1}");

            // 配列リテラル（文字列の外の [ ]）
            StringBuilder sb = new StringBuilder();
            char quote = '\0';
            for (int i = 0; i < src.Length; i++)
            {
                char ch = src[i];
                if (quote != '\0')
                {
                    if (ch == '\\' && i + 1 < src.Length)
                    {
                        sb.Append(ch).Append(src[++i]);
                        continue;
                    }
                    if (ch == quote)
                    {
                        quote = '\0';
                    }
                    sb.Append(ch);
                }
                else if (ch == '"')
                {
                    quote = ch;
                    sb.Append(ch);
                }
                else if (ch == '[')
                {
                    sb.Append("new object[]{");
                }
                else if (ch == ']')
                {
                    sb.Append('}');
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }
    }
}
