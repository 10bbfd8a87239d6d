using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// アセンブリに関する一般情報は以下の属性セットをとおして制御されます。アセンブリに
// 関連する情報を変更するには、これらの属性値を変更してください。
[assembly: AssemblyTitle("OpeSetKb")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("OpeAddKb")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("Copyright © Example Co.,Ltd. 2003-2015")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// ComVisible を false に設定すると、このアセンブリ内の型は COM コンポーネントから
// 参照不可能になります。COM からこのアセンブリ内の型にアクセスする必要がある場合は、
// その型の ComVisible 属性を true に設定してください。
[assembly: ComVisible(false)]

// テストから内部クラス(Program, KeyMatrix 等)を使う
[assembly: InternalsVisibleTo("OpeSetKb.Tests")]

[assembly: System.Reflection.AssemblyVersion("3.1.0.5")]

[assembly: System.Reflection.AssemblyFileVersion("3.1.0.5")]
