/*
 * Edits four keyboard display positions, A to D, each kept at index 0 to 3 of
 * Program.s_siEdit.stKbdPosInfo as a use flag, a base position type and vertical and horizontal
 * distances. Load fills the base position lists, caps the spinners at the combined screen bounds,
 * copies the stored values into the controls and then sets which controls are enabled. After that,
 * every control event writes straight back into the shared s_siEdit and rewrites that slot's
 * summary text in Program.s_clssTLVI, so the tree row always follows the edited data. Key presses
 * go to the main setup form with the slot's tree index, and SetCtrlFocus maps a tree index back to
 * a slot's checkbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpeSetup {
	/// <summary>
	/// キーボード表示位置設定フォーム
	/// </summary>
	public partial class FormKbdPos : FormEx {
		/// <summary>
		/// フォームのロード完了判定
		/// </summary>
		public bool		m_bLoaded;
		/// <summary>
		/// 全画面のRECT
		/// </summary>
		private Rectangle	m_rectScreen;

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormKbdPos() {
			// Besides building the controls, this wires every CheckedChanged,
			// SelectedIndexChanged, ValueChanged, Enter and KeyDown handler below. Those handlers
			// can therefore fire when Load assigns values.
			InitializeComponent();

			// Runs in the constructor, before Load, so the four tree rows show the stored settings
			// even if this form is never displayed. Program.s_siEdit and Program.s_clssTLVI must
			// already exist when the form is constructed.
			UpdateTreeAll();
		}

		#endregion

		#region フォームイベント

		/// <summary>
		/// フォームのロードイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormKbdPos_Load(object sender, EventArgs e) {
			// Set before the try block, so it stays true even if filling the controls throws.
			m_bLoaded = true;

			try {
				// Adds entries 0 to 3 of strsBasePositionType to each list, so a list index equals
				// the stored iBasePosType. This must come before UpdateDataAll sets SelectedIndex,
				// because an index past the item count throws.
				for ( int i=0; i<=3; i++ ) {
					comboBoxBasePosA.Items.Add( OpeLib.ComStrs.strsBasePositionType[i] );
					comboBoxBasePosB.Items.Add( OpeLib.ComStrs.strsBasePositionType[i] );
					comboBoxBasePosC.Items.Add( OpeLib.ComStrs.strsBasePositionType[i] );
					comboBoxBasePosD.Items.Add( OpeLib.ComStrs.strsBasePositionType[i] );
				}

				//	画面サイズを確認
				m_rectScreen = OpeLib.ComApi.GetAllScreenBounds();

				//	画面サイズをセット
				numericUpDownXA.Maximum	= m_rectScreen.Width;
				// X maximums take the screen width and Y maximums the height, while the minimum
				// stays at the designer default of 0. These limits must be set before
				// UpdateDataAll assigns Value, since a NumericUpDown throws for a value above
				// Maximum. For example, a stored iX of 800 would throw against the default maximum
				// of 100.
				numericUpDownXB.Maximum	= m_rectScreen.Width;
				numericUpDownXC.Maximum	= m_rectScreen.Width;
				numericUpDownXD.Maximum	= m_rectScreen.Width;
				numericUpDownYA.Maximum	= m_rectScreen.Height;
				numericUpDownYB.Maximum	= m_rectScreen.Height;
				numericUpDownYC.Maximum	= m_rectScreen.Height;
				numericUpDownYD.Maximum	= m_rectScreen.Height;

				// UpdateDataAll runs first, so UpdateCtrlAll reads the flags after they are final.
				// An exception in either call is logged, and the steps after it are skipped.
				UpdateDataAll();
				UpdateCtrlAll();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		#endregion

		#region 更新

		/// <summary>
		/// データを全て最新にする
		/// </summary>
		public void UpdateDataAll() {
			try {
				// Changing Checked raises CheckedChanged. That handler writes the same flag back
				// and refreshes the slot's tree row and enable state.
				this.checkBoxPosA.Checked	= Program.s_siEdit.stKbdPosInfo.bsUse[0];
				this.checkBoxPosB.Checked	= Program.s_siEdit.stKbdPosInfo.bsUse[1];
				this.checkBoxPosC.Checked	= Program.s_siEdit.stKbdPosInfo.bsUse[2];
				this.checkBoxPosD.Checked	= Program.s_siEdit.stKbdPosInfo.bsUse[3];

				// A stored value outside -1 to 3 throws here. The catch logs it and leaves the
				// remaining controls, including all the distances, unset.
				this.comboBoxBasePosA.SelectedIndex	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[0].iBasePosType;
				this.comboBoxBasePosB.SelectedIndex	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[1].iBasePosType;
				this.comboBoxBasePosC.SelectedIndex	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[2].iBasePosType;
				this.comboBoxBasePosD.SelectedIndex	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[3].iBasePosType;

				//	エラーチェック
				for ( int i=0; i<OpeLib.ComDefine.MAX_CNT_KBD_POS; i++ ) {
					// Coordinates outside 0 to the screen size are reset to 0 in the shared data
					// itself, so the correction stays in the edited settings. The bounds are
					// inclusive: with a width of 1920, an iX of 1920 is kept and 2000 becomes 0.
					// This must run before the Value assignments, which would throw above Maximum.
					if ( Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[i].iX < 0 ||
						Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[i].iX > m_rectScreen.Width ) {
						Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[i].iX = 0;
					}
					if ( Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[i].iY < 0 ||
						Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[i].iY > m_rectScreen.Height ) {
						Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[i].iY = 0;
					}
				}

				// Each assignment can raise ValueChanged, which stores the same, possibly
				// corrected, value back and rewrites the tree row.
				this.numericUpDownXA.Value	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[0].iX;
				this.numericUpDownXB.Value	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[1].iX;
				this.numericUpDownXC.Value	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[2].iX;
				this.numericUpDownXD.Value	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[3].iX;

				this.numericUpDownYA.Value	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[0].iY;
				this.numericUpDownYB.Value	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[1].iY;
				this.numericUpDownYC.Value	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[2].iY;
				this.numericUpDownYD.Value	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[3].iY;
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		/// <summary>
		/// ツリー部分を更新する
		/// </summary>
		public void UpdateTreeAll() {
			// Rewrites the second column of all four keyboard position rows. It needs no form
			// controls, only the shared settings.
			UpdateTreePosA();
			UpdateTreePosB();
			UpdateTreePosC();
			UpdateTreePosD();
		}

		/// <summary>
		/// ツリーPosAの表示更新
		/// </summary>
		private void UpdateTreePosA() {
			// Slot 0. When the screen keyboard is off, the row reads "使用しない" whatever the slot's
			// own flag says. Otherwise GetPosString decides, and it returns the same text for a
			// slot whose use flag is off.
			int		iIndex = 0;
			string	strText = string.Empty;

			if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd ) {
				strText = GetPosString( iIndex );
			}
			else {
				strText = "使用しない";
			}
			// The row is found by casting the KBDPOS_A enum value to an index into s_clssTLVI.
			// SubItems[1] is the value column.
			Program.s_clssTLVI[(int)Program._TreeItemIndex.KBDPOS_A].SubItems[1].Text = strText;
		}

		/// <summary>
		/// ツリーPosBの表示更新
		/// </summary>
		private void UpdateTreePosB() {
			// Same as UpdateTreePosA, for slot 1 and the KBDPOS_B row.
			int		iIndex = 1;
			string	strText = string.Empty;

			if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd ) {
				strText = GetPosString( iIndex );
			}
			else {
				strText = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.KBDPOS_B].SubItems[1].Text = strText;
		}

		/// <summary>
		/// ツリーPosCの表示更新
		/// </summary>
		private void UpdateTreePosC() {
			// Same as UpdateTreePosA, for slot 2 and the KBDPOS_C row.
			int		iIndex = 2;
			string	strText = string.Empty;

			if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd ) {
				strText = GetPosString( iIndex );
			}
			else {
				strText = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.KBDPOS_C].SubItems[1].Text = strText;
		}

		/// <summary>
		/// ツリーPosDの表示更新
		/// </summary>
		private void UpdateTreePosD() {
			// Same as UpdateTreePosA, for slot 3 and the KBDPOS_D row.
			int		iIndex = 3;
			string	strText = string.Empty;

			if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd ) {
				strText = GetPosString( iIndex );
			}
			else {
				strText = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.KBDPOS_D].SubItems[1].Text = strText;
		}

		/// <summary>
		/// 全コントロールを全て最新にする
		/// </summary>
		public void UpdateCtrlAll() {
			// Only the list and the two spinners of each slot are switched. The checkboxes stay
			// enabled so a slot can always be turned back on.
			UpdateCtrlPosA();
			UpdateCtrlPosB();
			UpdateCtrlPosC();
			UpdateCtrlPosD();
		}

		/// <summary>
		/// コントロールのPosAを更新する
		/// </summary>
		private void UpdateCtrlPosA() {
			// The slot's inputs are enabled only when both the screen keyboard flag and this
			// slot's use flag are true. If either is false, all three are disabled.
			int		iIndex = 0;
			bool	bEnabled = false;

			if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd &&
				Program.s_siEdit.stKbdPosInfo.bsUse[iIndex] ) {
				bEnabled = true;
			}
			this.comboBoxBasePosA.Enabled = bEnabled;
			this.numericUpDownYA.Enabled = bEnabled;
			this.numericUpDownXA.Enabled = bEnabled;
		}

		/// <summary>
		/// コントロールのPosBを更新する
		/// </summary>
		private void UpdateCtrlPosB() {
			// Same rule as UpdateCtrlPosA, for slot 1.
			int		iIndex = 1;
			bool	bEnabled = false;

			if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd &&
				Program.s_siEdit.stKbdPosInfo.bsUse[iIndex] ) {
				bEnabled = true;
			}
			this.comboBoxBasePosB.Enabled = bEnabled;
			this.numericUpDownYB.Enabled = bEnabled;
			this.numericUpDownXB.Enabled = bEnabled;
		}

		/// <summary>
		/// コントロールのPosCを更新する
		/// </summary>
		private void UpdateCtrlPosC() {
			// Same rule as UpdateCtrlPosA, for slot 2.
			int		iIndex = 2;
			bool	bEnabled = false;

			if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd &&
				Program.s_siEdit.stKbdPosInfo.bsUse[iIndex] ) {
				bEnabled = true;
			}
			this.comboBoxBasePosC.Enabled = bEnabled;
			this.numericUpDownYC.Enabled = bEnabled;
			this.numericUpDownXC.Enabled = bEnabled;
		}

		/// <summary>
		/// コントロールのPosDを更新する
		/// </summary>
		private void UpdateCtrlPosD() {
			// Same rule as UpdateCtrlPosA, for slot 3.
			int		iIndex = 3;
			bool	bEnabled = false;

			if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd &&
				Program.s_siEdit.stKbdPosInfo.bsUse[iIndex] ) {
				bEnabled = true;
			}
			this.comboBoxBasePosD.Enabled = bEnabled;
			this.numericUpDownYD.Enabled = bEnabled;
			this.numericUpDownXD.Enabled = bEnabled;
		}

		#endregion

		#region 文字列取得

		/// <summary>
		/// ツリー、コントロールを更新するための文字列データを取得する
		/// </summary>
		/// <param name="iIndex">データの配列番号</param>
		/// <returns></returns>
		private string GetPosString( int iIndex ) {
			// Builds a slot's tree text from the shared data alone, never from the controls, so it
			// also works from the constructor before Load.
			string	strPos = string.Empty;

			try {
				// All three values are read before the use flag is checked. An iIndex outside the
				// stored arrays therefore throws here even for an unused slot.
				int iBasePosIndex	= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[iIndex].iBasePosType;
				int iDistanceY		= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[iIndex].iY;
				int iDistanceX		= Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[iIndex].iX;

				//	表示位置の情報取得
				if ( Program.s_siEdit.stKbdPosInfo.bsUse[iIndex] ) {
					// For example, base type 1 with iY 100 and iX 200 gives entry 1 of
					// strsBasePositionType followed by "基準 縦(100) 横(200)". The vertical distance
					// comes first.
					strPos = string.Format( "{0}基準 縦({1}) 横({2})",
						OpeLib.ComStrs.strsBasePositionType[iBasePosIndex],
						iDistanceY,
						iDistanceX );
				}
				else {
					strPos = "使用しない";
				}
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );

				// On any failure, such as a base type outside the string table, the row text
				// becomes empty instead of stale.
				strPos = string.Empty;
			}
			return strPos;
		}

		#endregion

		#region チェックボックス
		
		private void checkBoxPosA_CheckedChanged(object sender, EventArgs e) {
			// The flag is stored first, because both refresh calls read it from s_siEdit rather
			// than from the checkbox.
			Program.s_siEdit.stKbdPosInfo.bsUse[0] = this.checkBoxPosA.Checked;

			UpdateTreePosA();
			UpdateCtrlPosA();
		}

		private void checkBoxPosB_CheckedChanged(object sender, EventArgs e) {
			// Same as the slot A handler, for slot 1.
			Program.s_siEdit.stKbdPosInfo.bsUse[1] = this.checkBoxPosB.Checked;

			UpdateTreePosB();
			UpdateCtrlPosB();
		}

		private void checkBoxPosC_CheckedChanged(object sender, EventArgs e) {
			// Same as the slot A handler, for slot 2.
			Program.s_siEdit.stKbdPosInfo.bsUse[2] = this.checkBoxPosC.Checked;

			UpdateTreePosC();
			UpdateCtrlPosC();
		}

		private void checkBoxPosD_CheckedChanged(object sender, EventArgs e) {
			// Same as the slot A handler, for slot 3.
			Program.s_siEdit.stKbdPosInfo.bsUse[3] = this.checkBoxPosD.Checked;

			UpdateTreePosD();
			UpdateCtrlPosD();
		}

		#endregion

		#region 基準位置選択
		
		private void comboBoxBasePosA_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				// Only the tree row is refreshed, since the enable state does not depend on the
				// base type.
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[0].iBasePosType = this.comboBoxBasePosA.SelectedIndex;
				UpdateTreePosA();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void comboBoxBasePosB_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				// Same as the slot A handler, for slot 1.
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[1].iBasePosType = this.comboBoxBasePosB.SelectedIndex;
				UpdateTreePosB();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void comboBoxBasePosC_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				// Same as the slot A handler, for slot 2.
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[2].iBasePosType = this.comboBoxBasePosC.SelectedIndex;
				UpdateTreePosC();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void comboBoxBasePosD_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				// Same as the slot A handler, for slot 3.
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[3].iBasePosType = this.comboBoxBasePosD.SelectedIndex;
				UpdateTreePosD();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		#endregion

		#region 縦横距離設定

		private void numericUpDownYA_ValueChanged(object sender, EventArgs e) {
			try {
				// The decimal Value is cast to int. With the default of no decimal places, the
				// spinner only holds whole numbers in 0 to Maximum, so the stored distance stays
				// inside the screen bounds read at Load.
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[0].iY = (int)numericUpDownYA.Value;
				UpdateTreePosA();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void numericUpDownXA_ValueChanged(object sender, EventArgs e) {
			try {
				// Same as the vertical handler, for the horizontal distance of slot 0.
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[0].iX = (int)numericUpDownXA.Value;
				UpdateTreePosA();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void numericUpDownYB_ValueChanged(object sender, EventArgs e) {
			try {
				// Same as the slot A handlers, for slot 1.
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[1].iY = (int)numericUpDownYB.Value;
				UpdateTreePosB();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void numericUpDownXB_ValueChanged(object sender, EventArgs e) {
			try {
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[1].iX = (int)numericUpDownXB.Value;
				UpdateTreePosB();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void numericUpDownYC_ValueChanged(object sender, EventArgs e) {
			try {
				// Same as the slot A handlers, for slot 2.
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[2].iY = (int)numericUpDownYC.Value;
				UpdateTreePosC();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void numericUpDownXC_ValueChanged(object sender, EventArgs e) {
			try {
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[2].iX = (int)numericUpDownXC.Value;
				UpdateTreePosC();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void numericUpDownYD_ValueChanged(object sender, EventArgs e) {
			try {
				// Same as the slot A handlers, for slot 3.
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[3].iY = (int)numericUpDownYD.Value;
				UpdateTreePosD();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		private void numericUpDownXD_ValueChanged(object sender, EventArgs e) {
			try {
				Program.s_siEdit.stKbdPosInfo.stsViewPosInfo[3].iX = (int)numericUpDownXD.Value;
				UpdateTreePosD();
			}
			catch ( System.Exception ex ) {
				OpeLib.ComApi.OutputEventLog( ex );
			}
		}

		#endregion

		#region Fcitx対策関数

		/// <summary>
		/// Fcitx対策処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownYA_Enter(object sender, EventArgs e) {
			//	Fcitx対策
			OpeLib.ComApi.ChangeFepStatus( false );
		}

		/// <summary>
		/// Fcitx対策処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownXA_Enter(object sender, EventArgs e) {
			//	Fcitx対策
			OpeLib.ComApi.ChangeFepStatus( false );
		}

		/// <summary>
		/// Fcitx対策処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownYB_Enter(object sender, EventArgs e) {
			//	Fcitx対策
			OpeLib.ComApi.ChangeFepStatus( false );
		}

		/// <summary>
		/// Fcitx対策処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownXB_Enter(object sender, EventArgs e) {
			//	Fcitx対策
			OpeLib.ComApi.ChangeFepStatus( false );
		}

		/// <summary>
		/// Fcitx対策処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownYC_Enter(object sender, EventArgs e) {
			//	Fcitx対策
			OpeLib.ComApi.ChangeFepStatus( false );
		}

		/// <summary>
		/// Fcitx対策処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownXC_Enter(object sender, EventArgs e) {
			//	Fcitx対策
			OpeLib.ComApi.ChangeFepStatus( false );
		}

		/// <summary>
		/// Fcitx対策処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownYD_Enter(object sender, EventArgs e) {
			//	Fcitx対策
			OpeLib.ComApi.ChangeFepStatus( false );
		}

		/// <summary>
		/// Fcitx対策処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownXD_Enter(object sender, EventArgs e) {
			//	Fcitx対策
			OpeLib.ComApi.ChangeFepStatus( false );
		}

		#endregion

		#region kbd

		/// <summary>
		/// Called with a tree row index, it focuses the matching slot's checkbox. Any index that is
		/// not one of the four keyboard position rows is ignored.
		/// </summary>
		public override void SetCtrlFocus( int iTreeItemIndex ) {
			//	Treeのインデックスからフォーカスを設定
			switch ( (Program._TreeItemIndex)iTreeItemIndex ) {
				case Program._TreeItemIndex.KBDPOS_A:
					checkBoxPosA.Focus();
					break;
				case Program._TreeItemIndex.KBDPOS_B:
					checkBoxPosB.Focus();
					break;
				case Program._TreeItemIndex.KBDPOS_C:
					checkBoxPosC.Focus();
					break;
				case Program._TreeItemIndex.KBDPOS_D:
					checkBoxPosD.Focus();
					break;
			}
		}

		private void checkBoxPosA_KeyDown( object sender, KeyEventArgs e ) {
			// Each KeyDown handler passes the key event and its slot's tree index to the main
			// setup form's SetTreeItemFocus. All four controls of a slot use the same index.
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_A );
		}

		private void comboBoxBasePosA_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_A );
		}

		private void numericUpDownYA_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_A );
		}

		private void numericUpDownXA_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_A );
		}

		private void checkBoxPosB_KeyDown( object sender, KeyEventArgs e ) {
			// Slot B controls report KBDPOS_B.
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_B );
		}

		private void comboBoxBasePosB_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_B );
		}

		private void numericUpDownYB_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_B );
		}

		private void numericUpDownXB_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_B );
		}

		private void checkBoxPosC_KeyDown( object sender, KeyEventArgs e ) {
			// Slot C controls report KBDPOS_C.
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_C );
		}

		private void comboBoxBasePosC_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_C );
		}

		private void numericUpDownYC_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_C );
		}

		private void numericUpDownXC_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_C );
		}

		private void checkBoxPosD_KeyDown( object sender, KeyEventArgs e ) {
			// Slot D controls report KBDPOS_D.
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_D );
		}

		private void comboBoxBasePosD_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_D );
		}

		private void numericUpDownYD_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_D );
		}

		private void numericUpDownXD_KeyDown( object sender, KeyEventArgs e ) {
			Program.s_clsFormSetupMain.SetTreeItemFocus( e, (int)Program._TreeItemIndex.KBDPOS_D );
		}

		#endregion
	}
}
