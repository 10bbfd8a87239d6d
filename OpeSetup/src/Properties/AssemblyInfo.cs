using System.Runtime.CompilerServices;

// ﾃｽﾄ(tests/OpeSetMgr.Tests)から Program の設定情報を使うため
[assembly: InternalsVisibleTo("OpeSetMgr.Tests")]
