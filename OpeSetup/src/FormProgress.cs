/*
 * Imports words from a UTF-8 .dct file into the speech dictionary, or exports a given word array
 * to such a file, while a small progress dialog is shown. The constructor decides the mode: the
 * import constructor passes a null word array. The work runs once, when the form is first shown,
 * and the form then closes itself.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetup
{
	/// <summary>
	/// ﾕｰｻﾞ辞書(.dct)のｲﾝﾎﾟｰﾄ／ｴｸｽﾎﾟｰﾄ進捗画面
	/// .dct は1行1単語の「単語,読み,品詞」(UTF-8)。
	/// </summary>
	public class FormProgress : Form
	{
		private string m_strDctFile;
		/// <summary>
		/// Null selects import in FormProgress_Shown; otherwise these words are exported.
		/// </summary>
		private SapiWordInfo[] m_stsSapiWordInfo;	// ｴｸｽﾎﾟｰﾄ時のみ
		private ProgressBar progressBar;

		/// <summary>
		/// ｲﾝﾎﾟｰﾄ：.dct の単語を音声辞書に登録します
		/// </summary>
		public FormProgress( string strDctFile ) : this( strDctFile, null )
		{
			// This runs after the chained constructor, so it replaces the export title that
			// constructor set.
			this.Text = "ｲﾝﾎﾟｰﾄ中 - " + Program.TITLE;
		}

		/// <summary>
		/// ｴｸｽﾎﾟｰﾄ：単語を .dct に書き込みます
		/// </summary>
		public FormProgress( string strDctFile, SapiWordInfo[] stsSapiWordInfo )
		{
			m_strDctFile = strDctFile;
			m_stsSapiWordInfo = stsSapiWordInfo;
			this.progressBar = new ProgressBar();
			this.progressBar.Location = new System.Drawing.Point( 12, 12 );
			this.progressBar.Size = new System.Drawing.Size( 300, 20 );
			this.ClientSize = new System.Drawing.Size( 324, 44 );
			this.Controls.Add( this.progressBar );
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ｴｸｽﾎﾟｰﾄ中 - " + Program.TITLE;
			this.Shown += new EventHandler( this.FormProgress_Shown );
		}

		private void FormProgress_Shown( object sender, EventArgs e )
		{
			try
			{
				// This lets the dialog paint before the work starts.
				Application.DoEvents();
				if ( m_stsSapiWordInfo == null )
				{
					Import();
				}
				else
				{
					Export();
				}
			}
			catch ( Exception ex )
			{
				// Any failure is logged and the form still closes, and words already registered
				// stay registered.
				ComApi.OutputEventLog( ex );
			}
			this.Close();
		}

		private void Import()
		{
			ArrayList arraySapiWordInfo = new ArrayList();
			foreach ( string strLine in File.ReadAllLines( m_strDctFile, Encoding.UTF8 ) )
			{
				string[] strInfos = strLine.Split( ',' );
				// Lines without exactly three comma-separated fields are skipped.
				if ( strInfos.Length == 3 )
				{
					SapiWordInfo stSapiWordInfo = new SapiWordInfo();
					stSapiWordInfo.strWord = strInfos[0];
					stSapiWordInfo.strRead = strInfos[1];
					// A non-numeric third field throws here and ends the whole import before any
					// word is registered.
					stSapiWordInfo.iPartOfSpeech = int.Parse( strInfos[2] );
					arraySapiWordInfo.Add( stSapiWordInfo );
				}
			}
			this.progressBar.Maximum = arraySapiWordInfo.Count;
			// 同じ単語は置き換える(単語登録と同じく、削除してから追加)
			foreach ( SapiWordInfo stSapiWordInfo in arraySapiWordInfo )
			{
				SapiWordInfo[] array = new SapiWordInfo[] { stSapiWordInfo };
				// Each word is removed and then added again, so an existing entry with the same
				// word is replaced.
				ComApi.DelSapiWordList( 1, array );
				ComApi.AddSapiWordList( 1, array );
				this.progressBar.Value++;
				Application.DoEvents();
			}
		}

		private void Export()
		{
			this.progressBar.Maximum = m_stsSapiWordInfo.Length;
			// The false argument overwrites any existing file rather than appending to it.
			using ( StreamWriter sw = new StreamWriter( m_strDctFile, false, Encoding.UTF8 ) )
			{
				foreach ( SapiWordInfo stSapiWordInfo in m_stsSapiWordInfo )
				{
					sw.WriteLine( string.Format( "{0},{1},{2}", stSapiWordInfo.strWord, stSapiWordInfo.strRead, stSapiWordInfo.iPartOfSpeech ) );
					this.progressBar.Value++;
				}
			}
		}
	}
}
