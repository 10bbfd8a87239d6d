/*
 * Keeps a tree of key groups in sync across three views: the GrpInfo records, the TreeListView
 * items, and the colours on the key matrix. Group entry 0 is the root "all keys" group, and any
 * key not placed in another group belongs to it. Each edit command first calls SaveGrpInfo to take
 * a one-level undo snapshot, then changes the records and tree items together; for child order the
 * tree items are what count. SaveGrpInfo walks the tree in display order and renumbers entries, so
 * snapshots, undo comparison and the data exported by GetGroupInfo all use that order.
 * SetImageIndex recolours tree icons and matrix keys by how each group relates to the selected
 * one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetKb
{
    /// <summary>
    /// Call CreateNewTree before any other public member, since every other member reads the arrays
    /// it allocates.
    /// </summary>
    class GrpTreeProc
    {
        /// <summary>
        /// Key matrix that supplies the selected key cells and receives background colours and
        /// scroll requests.
        /// </summary>
        private KeyMatrixGrp m_Matrix = null;

        /// <summary>
        /// Number of key columns; CnvKeyIdToRowCol and CnvRowColToKeyId use it to convert between a
        /// linear key ID and a 1-based row and column.
        /// </summary>
        private int m_KbdXNum;
        private int m_KbdYNum;

        // Infomation for manage
        private GrpInfo[] m_GrpInfo = null;
        /// <summary>
        /// Undo snapshot, renumbered in tree order by SaveGrpInfo; CommandUndo copies it back into
        /// m_GrpInfo.
        /// </summary>
        private GrpInfo[] m_BackGrpInfo = null;
        /// <summary>
        /// Scratch snapshot that IsUndoEnable compares with the undo snapshot and that GetGroupInfo
        /// exports.
        /// </summary>
        private GrpInfo[] m_SaveGrpInfo = null;
        /// <summary>
        /// Expanded state of each snapshot entry, indexed by snapshot position; SaveGrpInfo
        /// replaces the array on every save.
        /// </summary>
        private bool[] m_BackExpand = null;
        private bool[] m_SaveExpand = null;
        /// <summary>
        /// Number of groups in the undo snapshot, taken from GetGrpNum when it is saved.
        /// </summary>
        private int m_BackGrpNum;
        private int m_SaveGrpNum;
        /// <summary>
        /// Snapshot position of the tree item that was selected, used by CommandUndo to restore
        /// focus.
        /// </summary>
        private int m_BackSelectIdx;
        private int m_SaveSelectIdx;

        // Infomation for TreeListView
        private TreeListViewItem[] m_clssTLVI = null;


        // Infomation for matrix
        private int[] m_GrpOfKey = null;        // Key blongs to the Group
        /// <summary>
        /// Scratch flags used by SetImageIndex so each entry gets only one icon per pass; the first
        /// icon set on an entry wins.
        /// </summary>
        private bool[] m_SetMark = null;        // Key was Set color

        /// <summary>
        /// Icon indices for tree items; SetImageIndex also uses them to index m_KeyColors, so both
        /// must keep the same order.
        /// </summary>
        enum _ImageIndex : int
        {
            SELF_CHILD = 0,
            PARENT = 1,
            BROTHER = 2,
            OTHER = 3,
            UNDEFINE = 4,
            MAX_VALUE = 5
        };
        /// <summary>
        /// One colour per _ImageIndex value in enum order; keys of a non-root group take the colour
        /// of that group's current icon, and root-group keys always take the UNDEFINE colour.
        /// </summary>
        private Color[] m_KeyColors = new Color[(int)(_ImageIndex.MAX_VALUE)] {
            Color.FromArgb(224, 128, 128),
            Color.FromArgb(128, 224, 128),
            Color.FromArgb(128, 128, 224),
            Color.FromArgb(128, 128, 128),
            Color.FromArgb(196, 196, 196)
        };

        // データエントリ情報
        private bool[] m_GrpEntryUsed = null;       // Entry used ? (true: Used, false: NoUse)
        /// <summary>
        /// High-water mark of entries in use: entries at or above it are never used, so GetGrpNum
        /// and SetImageIndex scan only below it. GetUnusedEntry raises it, and CreateManageInfo
        /// resets it.
        /// </summary>
        private int m_EntryUsedNum = 0;             // Next Derect Entry number

        // Constructor()
        public GrpTreeProc(KeyMatrixGrp oMatrix)
        {
            m_Matrix = oMatrix;
        }


        // Create New tree (read profile)
        public TreeListViewItem CreateNewTree(ref SetKbdInfo ski)
        {
            // Capacity comes from the length of ski.stsGrpInfo, while ski.iGrpNum gives how many
            // of those entries are filled.
            m_KbdXNum = ski.iKeyNumX;
            m_KbdYNum = ski.iKeyNumY;

            // Working, undo and scratch arrays all get the same capacity, so snapshot positions
            // can never pass the number of working entries.
            m_GrpInfo = new GrpInfo[ski.stsGrpInfo.Length];
            m_BackGrpInfo = new GrpInfo[ski.stsGrpInfo.Length];
            m_SaveGrpInfo = new GrpInfo[ski.stsGrpInfo.Length];
            for (int i = 0; i < m_GrpInfo.Length; i++)
            {
                ComApi.AllocGrpInfo(ref m_GrpInfo[i]);
                ComApi.CopyGrpInfo(ref ski.stsGrpInfo[i], ref m_GrpInfo[i]);
                ComApi.AllocGrpInfo(ref m_BackGrpInfo[i]);
                ComApi.AllocGrpInfo(ref m_SaveGrpInfo[i]);
            }

            // Builds the tree items and the key-to-group map from the first iGrpNum entries, then
            // colours the matrix with the root selected.
            CreateManageInfo(ski.iGrpNum);
            // The first undo snapshot matches the loaded state, so IsUndoEnable returns false
            // until an edit changes something.
            m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);
            return (m_clssTLVI[0]);
        }

        // Create manage information by created tree
        private void CreateManageInfo(int iGrpNum)
        {
            // A fresh array is all zeros, so any key that no group lists starts in root group 0;
            // CommandUndo depends on this when it rebuilds.
            m_GrpOfKey = new int[ComDefine.MAX_CNT_KEY_ALL];
            m_clssTLVI = new TreeListViewItem[m_GrpInfo.Length];
            m_GrpEntryUsed = new bool[m_GrpInfo.Length];

            // Expects the entries to be densely numbered from 0 to iGrpNum-1, which is the layout
            // SaveGrpInfo produces.
            for (int i = 0; i < iGrpNum; i++)
            {
                for (int j = 0; j < m_GrpInfo[i].iChildKeyNum; j++)
                {
                    m_GrpOfKey[m_GrpInfo[i].isChildKeyId[j]] = i;
                }

                // Tag holds the entry index; the order and level commands read it back from tree
                // items to find the matching GrpInfo.
                m_clssTLVI[i] = new TreeListViewItem(m_GrpInfo[i].strName, (int)(_ImageIndex.SELF_CHILD));
                m_clssTLVI[i].Items.Sortable = false;
                m_clssTLVI[i].SubItems.Add(m_GrpInfo[i].strWavFilePath);
                m_clssTLVI[i].Tag = i;
                m_GrpEntryUsed[i] = true;
            }
            // After a rebuild every entry below iGrpNum is in use and no entry above it counts,
            // whatever data those higher slots still hold.
            m_EntryUsedNum = iGrpNum;
            m_SetMark = new bool[m_GrpInfo.Length];
            // (Entry:0 is All groups, Not use AD)

            for (int i = 1; i < iGrpNum; i++)
            {
                // Children are attached in ascending entry order, not by the isChildGrpId lists.
                // Because SaveGrpInfo numbers children in display order, this rebuild keeps the
                // saved sibling order. The loop starts at 1 because entry 0 is the root.
                m_clssTLVI[m_GrpInfo[i].iParentGrpId].Items.Add(m_clssTLVI[i]);
            }

            // Paints icons and key colours with the root selected and scrolls the matrix to the
            // root's keys.
            SetImageIndex(0, false);
        }

        // Setup1 : Undo
        //       : Is Undo command enable ?
        public bool IsUndoEnable()
        {
            // Takes a fresh renumbered snapshot of the current state so it can be compared with
            // the undo snapshot, which is in the same layout.
            m_SaveGrpNum = SaveGrpInfo(ref m_SaveGrpInfo, ref m_SaveExpand, ref m_SaveSelectIdx);
            if (m_SaveGrpNum != m_BackGrpNum)
            {
                return (true);
            }
            for (int i = 0; i < m_SaveGrpNum; i++)
            {
                // A group count that differs, or any entry that differs, counts as a change to
                // undo.
                if (ComApi.CompGrpInfo(ref m_SaveGrpInfo[i], ref m_BackGrpInfo[i]) == false)
                {
                    return (true);
                }
            }
            return (false);
        }
        // Setup1 : Grp Reset
        // Is grp reset command enable ?
        public bool IsResetEnable(ref SetKbdInfo ski)
        {
            // Compares with the profile as loaded; the second check compares ski entries with
            // working entries by index, without renumbering.
            if (GetGrpNum() != ski.iGrpNum)
            {
                return (true);
            }
            for (int i = 0; i < ski.iGrpNum; i++)
            {
                if (ComApi.CompGrpInfo(ref ski.stsGrpInfo[i], ref m_GrpInfo[i]) == false)
                {
                    return (true);
                }
            }
            return (false);
        }


        // Setup2 : Make group
        // Create command is enable ?
        public bool IsMakeGroupEnable()
        {
            // Creating a group needs a free entry, meaning fewer used entries than the array
            // capacity.
            if (GetGrpNum() >= m_GrpInfo.Length)
            {
                return (false);
            }
            return (true);
        }

        // Setup2 : Delete group
        // Delete command is enable ?
        public bool IsDeleteGroupEnable()
        {
            // The root group (entry 0, item 0) can't be deleted.
            if (m_clssTLVI[0].Selected == true)
            {
                return (false);
            }
            return (true);
        }

        // Setup2 : Add key (Add key to goup)
        // Add key command is enable ?
        public bool IsAddGroupEnable()
        {
            // Verify : All group select ?
            if (m_clssTLVI[0].Selected == true)
            {
                return (false);
            }

            // Get Selected key
            Point[] oKeys = m_Matrix.GetSelectedList();
            // Matrix cells come as 1-based column (X) and row (Y) and are converted to key IDs. An
            // empty selection passes this loop and returns true.
            for (int i = 0; i < oKeys.Length; i++)
            {
                int KeyId = CnvRowColToKeyId(oKeys[i]);
                // Only keys still in root group 0 can be added, so a key never moves straight from
                // one named group to another through this command.
                if (m_GrpOfKey[KeyId] != 0)
                {
                    return (false);     // 他のグループに指定されているキーが含ある場合は編集不可
                }
            }
            return (true);
        }

        // Setup2 : Cancel key
        // Cancel key command is enable ?
        public bool IsCancelGroupEnable()
        {
            // Get Selected key
            Point[] oKeys = m_Matrix.GetSelectedList();
            for (int i = 0; i < oKeys.Length; i++)
            {
                int KeyId = CnvRowColToKeyId(oKeys[i]);
                // Returns true as soon as one selected key belongs to a named group; with an empty
                // selection it returns false.
                if (m_GrpOfKey[KeyId] != 0)
                {
                    return (true);
                }
            }
            return (false);
        }


        // Setup2 : Change group order (Up)
        // Change goup order command is enable ?
        public bool IsGroupOrderUpEnable(int SelectedGrpIndex)
        {
            // Verify : All group select ?
            if (m_clssTLVI[0].Selected == true)
            {
                return (false);
            }

            // The up, down and level-down checks all look at the parent's tree items, because the
            // tree holds the sibling order.
            int ParentGrp = m_GrpInfo[SelectedGrpIndex].iParentGrpId;
            if (m_clssTLVI[ParentGrp].Items.Count <= 1)
            {
                return (false);
            }

            // Tag of the parent's first tree item gives the entry of the first sibling.
            int FirstGrp = (int)(m_clssTLVI[ParentGrp].Items[0].Tag);   // 同じレベルで先頭のグループを取得
            if (FirstGrp == SelectedGrpIndex)
            {
                return (false);     // 先頭のグループと同じなら不可
            }
            return (true);
        }

        // Setup2 : Change group order (Down)
        // Change goup order command is enable ?
        public bool IsGroupOrderDownEnable(int SelectedGrpIndex)
        {
            // Verify : All group select ?
            if (m_clssTLVI[0].Selected == true)
            {
                return (false);
            }

            // The group can move down only if it has a sibling after it in display order.
            int ParentGrp = m_GrpInfo[SelectedGrpIndex].iParentGrpId;
            if (m_clssTLVI[ParentGrp].Items.Count <= 1)
            {
                return (false);
            }

            int LastGrp = (int)(m_clssTLVI[ParentGrp].Items[m_clssTLVI[ParentGrp].Items.Count - 1].Tag); // 同じレベルで最終のグループを取得

            if (LastGrp == SelectedGrpIndex)
            {
                return (false);     // 最終のグループと同じなら不可
            }
            return (true);
        }

        // Setup2 : Change group level (Up)
        // Change goup order command is enable ?
        public bool IsGroupLevelUpEnable(int SelectedGrpIndex)
        {
            // Verify : All group select ?
            if (m_clssTLVI[0].Selected == true)
            {
                return (false);
            }

            // Moving up a level makes the grandparent the new parent, so the parent must not be
            // the root.
            int ParentGrp = m_GrpInfo[SelectedGrpIndex].iParentGrpId;   // 親の侭に指定

             if (ParentGrp == 0)
            {
                return (false);     // 親が全部の場合は不可
            }

            return (true);
        }

        // Setup2 : Change group level (Down)
        // Change goup order command is enable ?
        public bool IsGroupLevelDownEnable(int SelectedGrpIndex)
        {
            // Verify : All group select ?
            if (m_clssTLVI[0].Selected == true)
            {
                return (false);
            }

            // Moving down a level makes the next sibling the new parent, so this uses the same
            // test as moving down in order: the group must not be the last child.
            int ParentGrp = m_GrpInfo[SelectedGrpIndex].iParentGrpId;
            if (m_clssTLVI[ParentGrp].Items.Count <= 1)
            {
                return (false);
            }

            int LastGrp = (int)(m_clssTLVI[ParentGrp].Items[m_clssTLVI[ParentGrp].Items.Count - 1].Tag); // 同じレベルで最終のグループを取得

            if (LastGrp == SelectedGrpIndex)
            {
                return (false);     // 最終のグループと同じなら不可
            }
            return (true);
        }

        // Setup2 : Drag&Drop を許可
        // Dragが許可できるか
        public bool IsDragEnable()
        {
            // Get Selected key
            Point[] oKeys = m_Matrix.GetSelectedList();
            for (int i = 0; i < oKeys.Length; i++)
            {
                int KeyId = CnvRowColToKeyId(oKeys[i]);
                // Dragging is allowed only when every selected key is still in the root group,
                // which matches IsAddGroupEnable without the root-selection check.
                if (m_GrpOfKey[KeyId] != 0)
                {
                    return (false);     // 他のグループに指定されているキーが含ある場合は編集不可
                }
            }

            return (true);
        }


        // Set image index of TreeListView
        public void SetImageIndex(int SelectedGrpIndex, bool bScrollDisable)
        {
            try
            {
                int i;
                // -1 means there is no parent, which is the case when the root itself is selected.
                int ParentGrp = -1;

                // Clear marking
                for (i = 0; i < m_EntryUsedNum; i++)
                {
                    // Only entries below m_EntryUsedNum are cleared; higher entries are never
                    // visited by the marking passes.
                    m_SetMark[i] = false;
                }

                // Mark self and childs
                SetImageSelfChild(SelectedGrpIndex);

                // Mark parent and brothers
                if (SelectedGrpIndex > 0)
                {
                    // Parent and siblings are marked only for a non-root selection. Marking runs
                    // self and descendants first, so a flag already set is never overwritten by a
                    // later pass.
                    ParentGrp = m_GrpInfo[SelectedGrpIndex].iParentGrpId;
                    m_clssTLVI[ParentGrp].ImageIndex = (int)(_ImageIndex.PARENT);
                    m_SetMark[ParentGrp] = true;
                }
                if (ParentGrp >= 0)
                {
                    for (i = 0; i < m_GrpInfo[ParentGrp].iChildGrpNum; i++)
                    {
                        // Siblings come from the parent's isChildGrpId list; the selected group is
                        // skipped because it already has the SELF_CHILD icon.
                        if (m_GrpInfo[ParentGrp].isChildGrpId[i] != SelectedGrpIndex)
                        {
                            m_clssTLVI[m_GrpInfo[ParentGrp].isChildGrpId[i]].ImageIndex = (int)(_ImageIndex.BROTHER);
                            m_SetMark[m_GrpInfo[ParentGrp].isChildGrpId[i]] = true;
                        }
                    }
                }

                // Mark others
                SetImageOther(0);

                // Setup color in matrix
                for (i = 0; i < m_EntryUsedNum; i++)
                {
                    // Walks the whole tree from the root and gives OTHER to every entry no earlier
                    // pass marked, then paints keys for each used entry.
                    if (m_GrpEntryUsed[i])
                    {
                        // Root-group keys are always painted UNDEFINE, whatever icon the root item
                        // has. For example, with the root selected, its item shows SELF_CHILD but
                        // its keys still take the UNDEFINE colour.
                        if (i == 0)
                        {
                            for (int j = 0; j < m_GrpInfo[i].iChildKeyNum; j++)
                            {
                                Point p = CnvKeyIdToRowCol(m_GrpInfo[i].isChildKeyId[j]);
                                m_Matrix.SetBkColor(p.Y, p.X, m_KeyColors[(int)(_ImageIndex.UNDEFINE)]);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < m_GrpInfo[i].iChildKeyNum; j++)
                            {
                                Point p = CnvKeyIdToRowCol(m_GrpInfo[i].isChildKeyId[j]);
                                // The key colour follows the group's icon, which the passes above
                                // set to SELF_CHILD, PARENT, BROTHER or OTHER.
                                m_Matrix.SetBkColor(p.Y, p.X, m_KeyColors[m_clssTLVI[i].ImageIndex]);
                            }
                        }
                    }
                }
                // Colours are only stored by SetBkColor; the redraw shows them all at once.
                m_Matrix.RedrawKbd();

                // Key commands pass true so the view stays where the user is working.
                if (bScrollDisable == false)
                {
                    // マーキングしたキー群左上に、スクロールバー位置を合わせる
                    Point p = GetLeftTopKey(SelectedGrpIndex);
                    // GetLeftTopKey keeps its starting value of 65 when the group and its
                    // descendants have no keys, and the limits are tested before any scroll.
                    if (p.X <= ComDefine.MAX_CNT_KEY_X && p.Y <= ComDefine.MAX_CNT_KEY_Y)
                    {
                        m_Matrix.ScrollToTargetKeyIsTop(ref p);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and ends the pass, so colours can be left partly
                // updated.
                ComApi.OutputEventLog(e);
            }
        }

        // Set image index of Self and childs
        private void SetImageSelfChild(int iSelfIndex)
        {
            try
            {
                // Recurses through isChildGrpId, giving SELF_CHILD to the selected group and all
                // its descendants.
                m_clssTLVI[iSelfIndex].ImageIndex = (int)(_ImageIndex.SELF_CHILD);
                m_SetMark[iSelfIndex] = true;
                GrpInfo gi = m_GrpInfo[iSelfIndex];
                for (int i = 0; i < gi.iChildGrpNum; i++)
                {
                    SetImageSelfChild(gi.isChildGrpId[i]);
                }
            }
            catch (Exception e)
            {
                ComApi.OutputEventLog(e);
            }
        }

        // Set image index of others
        private void SetImageOther(int iSelfIndex)
        {
            try
            {
                // Only unmarked entries get OTHER, but the recursion still goes into marked
                // subtrees so unmarked groups further down are reached.
                if (m_SetMark[iSelfIndex] == false)
                {
                    m_clssTLVI[iSelfIndex].ImageIndex = (int)(_ImageIndex.OTHER);
                    m_SetMark[iSelfIndex] = true;
                }
                GrpInfo gi = m_GrpInfo[iSelfIndex];
                for (int i = 0; i < gi.iChildGrpNum; i++)
                {
                    SetImageOther(gi.isChildGrpId[i]);
                }
            }
            catch (Exception e)
            {
                ComApi.OutputEventLog(e);
            }
        }

        // Setup1 : Undo
        //       : Undo command
        public TreeListViewItem CommandUndo()
        {
            // The undo snapshot is renumbered densely in tree order, so it overwrites entries 0 to
            // m_BackGrpNum-1; higher entries are left as they were but become unused.
            for (int i = 0; i < m_BackGrpNum; i++)
            {
                ComApi.CopyGrpInfo(ref m_BackGrpInfo[i], ref m_GrpInfo[i]);
            }
            // Builds all new tree items, so the returned root must replace the one the view was
            // showing.
            CreateManageInfo(m_BackGrpNum);
            // Expanded flags are indexed by snapshot position, which after the rebuild equals the
            // entry index.
            for (int i = 0; i < m_BackGrpNum; i++)
            {
                if (m_BackExpand[i])
                {
                    m_clssTLVI[i].Expand();
                }
            }
            // Undo is one level deep: the undo snapshot is not replaced, so IsUndoEnable returns
            // false again until the next edit.
            SetTreeItemFocus(m_clssTLVI[m_BackSelectIdx]);

            return (m_clssTLVI[0]);
        }



        // Setup2 : Create new group
        // Show dialog, and get group name and that condition and create new goup
        public void CommandMakeGroup(int iParent)
        {
            // The free entry is reserved, raising m_EntryUsedNum if needed, before the dialog
            // opens; cancelling does not lower the mark again.
            try
            {
                // Get Unused Entry
                int iNewEntry = GetUnusedEntry();

                // Show Dialog
                FormGroupName fgn = new FormGroupName();
                // A new group starts with an empty name and no recording file, and the
                // recording-file option is enabled.
                fgn.GroupName = "";
                fgn.RecFileName = "";
                fgn.RecFileUse = false;
                fgn.RecFileAvailable = true;
                // On any result other than OK the method returns and leaves the working data
                // unchanged.
                DialogResult dlgRes = fgn.ShowDialog();
                if (dlgRes != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // Get result
                String name = fgn.GroupName;
                Boolean recUse = fgn.RecFileUse;
                String recPath = fgn.RecFileName;

                // dispose
                fgn.Dispose();

                // Save information for undo
                m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);

                // create new group
                m_GrpEntryUsed[iNewEntry] = true;
                // Appends the new entry to the parent's child list, writing into the slot at the
                // current child count.
                m_GrpInfo[iParent].isChildGrpId[m_GrpInfo[iParent].iChildGrpNum] = iNewEntry;
                m_GrpInfo[iParent].iChildGrpNum++;
                // Resets the entry so nothing from a previously deleted group is left in it, then
                // fills in the dialog results and the parent link.
                ComApi.InitGrpInfo(ref m_GrpInfo[iNewEntry], "", iNewEntry);
                m_GrpInfo[iNewEntry].strName = name;
                m_GrpInfo[iNewEntry].bWavFile = recUse;
                m_GrpInfo[iNewEntry].strWavFilePath = recPath;
                m_GrpInfo[iNewEntry].iParentGrpId = iParent;

                // TreeListView
                // create list
                m_clssTLVI[iNewEntry] = new TreeListViewItem(name, (int)(_ImageIndex.SELF_CHILD));
                m_clssTLVI[iNewEntry].SubItems.Add(recPath);
                m_clssTLVI[iNewEntry].Tag = iNewEntry;
                // Added as the parent's last tree item, so it is numbered after its siblings in
                // the next snapshot.
                m_clssTLVI[iParent].Items.Add(m_clssTLVI[iNewEntry]);
                m_clssTLVI[iParent].Expand();
                // set focus to newitem
                SetTreeItemFocus(m_clssTLVI[iNewEntry]);
            }
            catch (Exception e)
            {
                ComApi.OutputEventLog(e);
            }
        } 


        // Setup2 : Delete one group (& all childs groups)
        public void CommandDeleteGroup(int iDelGroup)
        {
            // Save information for undo
            m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);

            // The parent is read before DeleteGroup runs, so it can be updated and focused
            // afterwards.
            int ParentGrp = m_GrpInfo[iDelGroup].iParentGrpId;

            // Recursively hands the keys of the group and all its descendants to the root group,
            // and frees their entries and tree items.
            DeleteGroup(iDelGroup);

            // Remove Group
            for (int i = 0; i < m_GrpInfo[ParentGrp].iChildGrpNum; i++)
            {
                // Removes the deleted entry from the parent's child list by shifting the later IDs
                // left one place, for example [2,5,7] minus 5 gives [2,7] with a count of 2.
                if (m_GrpInfo[ParentGrp].isChildGrpId[i] == iDelGroup)
                {
                    for (int j = i; j < m_GrpInfo[ParentGrp].iChildGrpNum - 1; j++)
                    {
                        m_GrpInfo[ParentGrp].isChildGrpId[j] = m_GrpInfo[ParentGrp].isChildGrpId[j + 1];
                    }
                    m_GrpInfo[ParentGrp].iChildGrpNum--;
                    break;
                }
            }
            // Focus moves to the parent because the deleted item no longer exists.
            SetTreeItemFocus(m_clssTLVI[ParentGrp]);
        }

        // Setup2 : Delete one group (& all childs groups)   ** RECURSIVE **
        private void DeleteGroup(int iDelGroup)
        {
            // Delete keys
            for (int i = 0; i < m_GrpInfo[iDelGroup].iChildKeyNum; i++)
            {
                // Set to all group
                m_GrpInfo[0].isChildKeyId[m_GrpInfo[0].iChildKeyNum] = m_GrpInfo[iDelGroup].isChildKeyId[i];
                m_GrpOfKey[m_GrpInfo[iDelGroup].isChildKeyId[i]] = 0;
                m_GrpInfo[iDelGroup].isChildKeyId[i] = 0;
                m_GrpInfo[0].iChildKeyNum++;
            }
            m_GrpInfo[iDelGroup].iChildKeyNum = 0;

            // Delete groups
            for (int i = 0; i < m_GrpInfo[iDelGroup].iChildGrpNum; i++)
            {
                // Children are deleted depth-first before this group's own tree item is removed.
                DeleteGroup(m_GrpInfo[iDelGroup].isChildGrpId[i]);
                m_GrpInfo[iDelGroup].isChildGrpId[i] = 0;
            }
            m_GrpInfo[iDelGroup].iChildGrpNum = 0;

            // Delete tree list view
            m_clssTLVI[iDelGroup].Remove();
            // The slot is set to null; CommandMakeGroup gives it a new item when the entry is
            // reused.
            m_clssTLVI[iDelGroup] = null;

            // Release entry
            m_GrpEntryUsed[iDelGroup] = false;
        }

        // Setup2 : Add key to selected area
        public void CommandAddGroup(int iCurrGroup)
        {
            // Save information for undo
            m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);

            // Cancel and Set
            Point[] oKeys = m_Matrix.GetSelectedList();
            for (int i = 0; i < oKeys.Length; i++)
            {
                // Each selected key is taken from whatever group it is in and appended to
                // iCurrGroup's list.
                int KeyId = CnvRowColToKeyId(oKeys[i]);
                MoveKeyEntry(KeyId, iCurrGroup);
            }

            // Recolours with the current group selected and does not scroll.
            SetImageIndex(iCurrGroup, true);
        }

        // 
        // 選択キーをブループから除外
        public void CommandCancelGroup(int iCurrGroup)
        {
            // 取り消し用に情報セーブ
            m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);

            // 選択キー群を個別に処理
            Point[] oKeys = m_Matrix.GetSelectedList();
            for (int i = 0; i < oKeys.Length; i++)
            {
                int KeyId = CnvRowColToKeyId(oKeys[i]);
                // Keys already in the root are skipped, so they are not moved to the end of the
                // root's list.
                if (m_GrpOfKey[KeyId] != 0)
                {
                    MoveKeyEntry(KeyId, 0);
                }
            }

            SetImageIndex(iCurrGroup, true);
        }

        // Setup2 : Change group name dialog
        public void CommandChangeName(int iCurrGroup)
        {
            try
            {
                // Save information for undo
                m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);

                // Show Dialog
                FormGroupName fgn = new FormGroupName();
                fgn.GroupName = m_GrpInfo[iCurrGroup].strName;
                fgn.RecFileUse = m_GrpInfo[iCurrGroup].bWavFile;
                fgn.RecFileName = m_GrpInfo[iCurrGroup].strWavFilePath;
                // 全体グループは録音ファイル使用不可
                if (iCurrGroup == 0)
                {
                    fgn.RecFileAvailable = false;
                }
                else
                {
                    fgn.RecFileAvailable = true;
                }
                DialogResult dlgRes = fgn.ShowDialog();

                if (dlgRes == System.Windows.Forms.DialogResult.OK)
                {
                    m_GrpInfo[iCurrGroup].strName = fgn.GroupName;
                    m_GrpInfo[iCurrGroup].bWavFile = fgn.RecFileUse;
                    m_GrpInfo[iCurrGroup].strWavFilePath = fgn.RecFileName;
                    m_clssTLVI[iCurrGroup].Text = fgn.GroupName;
                    // SubItems[1] is the column holding the recording-file path that
                    // CreateManageInfo added.
                    m_clssTLVI[iCurrGroup].SubItems[1].Text = fgn.RecFileName;
                    SetTreeItemFocus(m_clssTLVI[iCurrGroup]);
                }
                fgn.Dispose();
            }
            catch (Exception e)
            {
                ComApi.OutputEventLog(e);
            }
        }



        // Setup2 : Change group order (Up)
        //       : Group order up command
        public void CommandGroupOrderUp(int iCurrGroup)
        {
            // Save information for undo
            m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);

            // Only the tree items are reordered; isChildGrpId is not changed here, and the next
            // snapshot takes the new order from the tree.
            int ParentGrp = m_GrpInfo[iCurrGroup].iParentGrpId;
            TreeListViewItem[] tempTree = m_clssTLVI[ParentGrp].Items.ToArray();

            // Starts at 1 because the first child has nothing before it to swap with.
            for( int i = 1; i < tempTree.Length; i++)
            {
                int defIdx = (int)(tempTree[i].Tag);

                if (defIdx == iCurrGroup)
                {
                    TreeListViewItem tempTLVI = tempTree[i - 1];
                    tempTree[i - 1] = tempTree[i];
                    tempTree[i] = tempTLVI;

                    // The parent's items are cleared and added back in the swapped order. For
                    // example, with [A,B,C] and B moving up, the result is [B,A,C].
                    m_clssTLVI[ParentGrp].Items.Clear();
                    for (int j = 0; j < tempTree.Length; j++)
                    {
                        m_clssTLVI[ParentGrp].Items.Add(tempTree[j]);
                    }

                    // After the swap the moved item is at i-1.
                    SetTreeItemFocus(m_clssTLVI[ParentGrp].Items[i - 1]);
                    break;
                }
            }
        }

        // Setup2 : Change group order (Down)
        //       : Group order down command
        public void CommandGroupOrderDown(int iCurrGroup)
        {
            // Save information for undo
            m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);

            int ParentGrp = m_GrpInfo[iCurrGroup].iParentGrpId;
            TreeListViewItem[] tempTree = m_clssTLVI[ParentGrp].Items.ToArray();

            // Stops one before the end because the last child has nothing after it to swap with.
            for (int i = 0; i < tempTree.Length - 1; i++)
            {
                int defIdx = (int)(tempTree[i].Tag);

                if (defIdx == iCurrGroup)
                {
                    TreeListViewItem tempTLVI = tempTree[i + 1];
                    tempTree[i + 1] = tempTree[i];
                    tempTree[i] = tempTLVI;

                    m_clssTLVI[ParentGrp].Items.Clear();
                    for (int j = 0; j < tempTree.Length; j++)
                    {
                        m_clssTLVI[ParentGrp].Items.Add(tempTree[j]);
                    }

                    // After the swap the moved item is at i+1.
                    SetTreeItemFocus(m_clssTLVI[ParentGrp].Items[i + 1]);
                    break;
                }
            }
        }

        // Setup2 : Change group level (Up)
        //       : Group level up command
        public void CommandGroupLevelUp(int iCurrGroup)
        {
            // Save information for undo
            m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);

            int CurrentParent = m_GrpInfo[iCurrGroup].iParentGrpId;
            // The grandparent becomes the new parent; IsGroupLevelUpEnable makes sure the current
            // parent is not the root.
            int NewParent = m_GrpInfo[CurrentParent].iParentGrpId;

            // 古いTreeから削除, その後、全体のTreeに追加
            m_clssTLVI[iCurrGroup].Remove();

            // Rebuilds the grandparent's items and puts the moved group straight after its former
            // parent. For example, with the root holding [A,B] and C under A, moving C up gives
            // [A,C,B].
            TreeListViewItem[] tempTree = m_clssTLVI[NewParent].Items.ToArray();

            m_clssTLVI[NewParent].Items.Clear();
            for (int j = 0; j < tempTree.Length; j++)
            {
                m_clssTLVI[NewParent].Items.Add(tempTree[j]);
                if ( ((int)(tempTree[j].Tag)) == CurrentParent)
                {
                    m_clssTLVI[NewParent].Items.Add(m_clssTLVI[iCurrGroup]);
                }
            }

            // 新しい親の情報をセットする
            MoveGroupEntry(iCurrGroup, NewParent);

            SetTreeItemFocus(m_clssTLVI[iCurrGroup]);
        }
        // Setup2 : Change group level (Down)
        //       : Group level down command
        public void CommandGroupLevelDown(int iCurrGroup)
        {
            // Save information for undo
            m_BackGrpNum = SaveGrpInfo(ref m_BackGrpInfo, ref m_BackExpand, ref m_BackSelectIdx);

            int ParentGrp = m_GrpInfo[iCurrGroup].iParentGrpId;
            TreeListViewItem[] tempTree = m_clssTLVI[ParentGrp].Items.ToArray();

            // The last child is never matched, because it has no next sibling to become its new
            // parent.
            for (int i = 0; i < tempTree.Length - 1; i++)
            {
                int defIdx = (int)(tempTree[i].Tag);

                if (defIdx == iCurrGroup)
                {
                    // 根っこになるTreeを取得して、その中へ
                    tempTree[i] = tempTree[i + 1];   // とりあえず次のグループを見る
                    int NewParent = (int)(tempTree[i].Tag);   // 次のグループを見て、根っこを取得
                    TreeListViewItem[] SlaveTree = m_clssTLVI[NewParent].Items.ToArray();

                    // The new parent's existing children are copied first so the moved group can
                    // be put before them. For example, if P holds [A,B] and B holds [X], moving A
                    // down gives B [A,X].
                    m_clssTLVI[NewParent].Items.Clear();

                    // グループを削除
                    m_clssTLVI[iCurrGroup].Remove();

                    // グループに追加 & 他の子供も追加
                    m_clssTLVI[NewParent].Items.Add(m_clssTLVI[iCurrGroup]);
                    for (int j = 0; j < SlaveTree.Length; j++)
                    {
                        m_clssTLVI[NewParent].Items.Add(SlaveTree[j]);
                    }

                    // 新しい親を取得する (子供が先頭の場合つじつまが合わないので)
                    MoveGroupEntry(iCurrGroup, NewParent);

                    SetTreeItemFocus(m_clssTLVI[iCurrGroup]);
                    break;
                }
            }
        }

        // Convert key ID => Row & Col
        private Point CnvKeyIdToRowCol(int iKeyID)
        {
            Point Key = new Point();

            // Key IDs are row-major and 0-based, while rows and columns are 1-based. With 10
            // columns, ID 23 gives row 3 and column 4.
            Key.Y = iKeyID / m_KbdXNum + 1;
            Key.X = iKeyID % m_KbdXNum + 1;

            return (Key);
        }
        // Convert key ID <= Row & Col
        private int CnvRowColToKeyId(Point oKeyPnt)
        {
            int Id;

            // This is the inverse of CnvKeyIdToRowCol: row 3 and column 4 with 10 columns give
            // (3-1)*10+(4-1)=23.
            Id = (oKeyPnt.Y - 1) * m_KbdXNum + (oKeyPnt.X - 1);

            return (Id);
        }

        // Get defined group number
        private int GetGrpNum()
        {
            // Counts used entries below the high-water mark; deleted entries leave gaps that are
            // not counted.
            int iNum = 0;
            for (int i = 0; i < m_EntryUsedNum; i++)
            {
                if (m_GrpEntryUsed[i] == true)
                {
                    iNum++;
                }
            }
            return (iNum);
        }
        // Get unused entry number
        private int GetUnusedEntry()
        {
            // Returns the lowest free entry, so freed slots are reused before new ones.
            for (int i = 0; i < m_GrpEntryUsed.Length; i++)
            {
                if (m_GrpEntryUsed[i] == false)
                {
                    // Raises the high-water mark so the marking, colouring and counting loops
                    // include the new entry.
                    if (i + 1 > m_EntryUsedNum)
                    {
                        m_EntryUsedNum = i + 1;
                    }
                    return (i);
                }
            }
            // -1 means every entry is in use.
            return (-1);
        }

        // Move key entry
        private void MoveKeyEntry(int iKeyId, int iNewGroup)
        {
            // The key's current group comes from the map, not from searching the key lists.
            int OldGroup = m_GrpOfKey[iKeyId];
            for (int i = 0; i < m_GrpInfo[OldGroup].iChildKeyNum; i++)
            {
                if (m_GrpInfo[OldGroup].isChildKeyId[i] == iKeyId)
                {
                    // Shifts the later key IDs left over the removed one, then clears the vacated
                    // last slot.
                    for (int j = i; j < m_GrpInfo[OldGroup].iChildKeyNum - 1; j++)
                    {
                        m_GrpInfo[OldGroup].isChildKeyId[j] = m_GrpInfo[OldGroup].isChildKeyId[j + 1];
                    }

                    m_GrpInfo[OldGroup].iChildKeyNum--;
                    m_GrpInfo[OldGroup].isChildKeyId[m_GrpInfo[OldGroup].iChildKeyNum] = 0;
                    break;
                }
            }

            // Always appends, so a key moved into its own group ends up at the end of that group's
            // list.
            m_GrpInfo[iNewGroup].isChildKeyId[m_GrpInfo[iNewGroup].iChildKeyNum] = iKeyId;
            m_GrpInfo[iNewGroup].iChildKeyNum++;

            m_GrpOfKey[iKeyId] = iNewGroup;
        }
        // Move group entry
        private void MoveGroupEntry(int iGrp, int iParentGrp)
        {
            // 古いグループから削除
            int iOldParent = m_GrpInfo[iGrp].iParentGrpId;
            // Takes the group out of the old parent's child list using the same
            // shift-left-and-clear step as MoveKeyEntry.
            for (int i = 0; i < m_GrpInfo[iOldParent].iChildGrpNum; i++)
            {
                if (m_GrpInfo[iOldParent].isChildGrpId[i] == iGrp)
                {
                    for (int j = i; j < m_GrpInfo[iOldParent].iChildGrpNum - 1; j++)
                    {
                        m_GrpInfo[iOldParent].isChildGrpId[j] = m_GrpInfo[iOldParent].isChildGrpId[j + 1];
                    }
                    m_GrpInfo[iOldParent].iChildGrpNum--;
                    m_GrpInfo[iOldParent].isChildGrpId[m_GrpInfo[iOldParent].iChildGrpNum] = 0;
                    break;
                }
            }

            // 新しいグループに登録
            m_GrpInfo[iParentGrp].isChildGrpId[m_GrpInfo[iParentGrp].iChildGrpNum] = iGrp;
            // Appended last in the new parent's child list, whatever position the tree shows.
            m_GrpInfo[iParentGrp].iChildGrpNum++;

            // キーに含まれるグループ情報も変更する
            for (int i = 0; i < m_GrpInfo[iGrp].iChildKeyNum; i++)
            {
                // Sets the map to iGrp for the moved group's own keys; its descendants' keys are
                // not visited.
                m_GrpOfKey[m_GrpInfo[iGrp].isChildKeyId[i]] = iGrp;
            }

            // グループの親エントリを登録する
            m_GrpInfo[iGrp].iParentGrpId = iParentGrp;
        }

        // Get and function of save group information
        private int SaveGrpInfo(ref GrpInfo[] arrayGrpInfo, ref bool[] arrayExpand, ref int iSelectIdx)
        {
            // Next free snapshot position; it is shared through ref across the recursion, so
            // positions follow pre-order in display order.
            int iNextGrpId = 0;

            iSelectIdx = 0;
            // The expanded flags are a new array on every call; the group records are written into
            // the caller's preallocated array.
            arrayExpand = new bool[m_GrpInfo.Length];

            // Exec
            SaveNode(0, -1, ref iNextGrpId, ref arrayGrpInfo, ref arrayExpand, ref iSelectIdx);

            // Return Number
            return (GetGrpNum());

        }
        private void SaveNode(int iGrpEntry, int iParent, ref int iNextGrpId, ref GrpInfo[] arrayGrpInfo, ref bool[] arrayExpand, ref int iSelectIdx)
        {
            // Worked example: if the root shows [entry 3, entry 1] and entry 3 holds entry 5, the
            // snapshot is 0=root, 1=entry 3, 2=entry 5, 3=entry 1, and the root's child IDs become
            // [1,3].
            int iCurrIndex = iNextGrpId;    // currunt writed index
            ComApi.CopyGrpInfo(ref m_GrpInfo[iGrpEntry], ref arrayGrpInfo[iCurrIndex]);
            // The root gets -1 as its parent; every other node gets its parent's snapshot
            // position.
            arrayGrpInfo[iCurrIndex].iParentGrpId = iParent;
            arrayExpand[iCurrIndex] = m_clssTLVI[iGrpEntry].IsExpanded;
            if (m_clssTLVI[iGrpEntry].Selected == true)
            {
                iSelectIdx = iCurrIndex;
            }

            // Increment next number
            iNextGrpId++;

            // Create self childs
            for (int i = 0; i < m_clssTLVI[iGrpEntry].Items.Count; i++)
            {
                // The child's position is written before the recursive call uses it. The child
                // count copied from m_GrpInfo is kept, so it must match the number of tree items.
                arrayGrpInfo[iCurrIndex].isChildGrpId[i] = iNextGrpId;
                TreeListViewItem tempTLVI = m_clssTLVI[iGrpEntry].Items[i];
                SaveNode((int)(tempTLVI.Tag), iCurrIndex, ref iNextGrpId, ref arrayGrpInfo, ref arrayExpand, ref iSelectIdx);
            }
        }

        // Restore group information
        public void GetGroupInfo(ref SetKbdInfo ski)
        {
            // Exports a renumbered snapshot of the current tree into the caller's profile
            // structure.
            m_SaveGrpNum = SaveGrpInfo(ref m_SaveGrpInfo, ref m_SaveExpand, ref m_SaveSelectIdx);

            for (int i = 0; i < ski.stsGrpInfo.Length; i++)
            {
                if (i < m_SaveGrpNum)
                {
                    ComApi.CopyGrpInfo(ref m_SaveGrpInfo[i], ref ski.stsGrpInfo[i]);
                }
                else
                {
                    // Slots past the group count are reset, so stale groups do not remain in the
                    // profile.
                    ComApi.InitGrpInfo(ref ski.stsGrpInfo[i], "", i);
                }
            }
            ski.iGrpNum = m_SaveGrpNum;
        }

        // 対象グループキー群の左上位置を返す
        private Point GetLeftTopKey(int SelectedGrpIndex)
        {
            // 65 is the starting value for both row and column; any key found lower replaces it.
            Point key = new Point();
            key.X = 65;
            key.Y = 65;
            // 問題キー群を検索
            for (int i = 0; i < m_GrpInfo[SelectedGrpIndex].iChildKeyNum; i++)
            {
                Point p = CnvKeyIdToRowCol(m_GrpInfo[SelectedGrpIndex].isChildKeyId[i]);
                if( p.X < key.X)
                {
                    key.X = p.X;
                }
                if (p.Y < key.Y)
                {
                    key.Y = p.Y;
                }
            }

            // 子供グループが先頭にならぶ最悪時の判定をする
            for (int i = 0; i < m_GrpInfo[SelectedGrpIndex].iChildGrpNum; i++)
            {
                // Descendants' keys count too, so the scroll brings the whole subtree's top-left
                // corner into view.
                Point p = GetLeftTopKey(m_GrpInfo[SelectedGrpIndex].isChildGrpId[i]);
                if (p.X < key.X)
                {
                    key.X = p.X;
                }
                if (p.Y < key.Y)
                {
                    key.Y = p.Y;
                }
            }
            return key;
        }

        // TreeListViewItemにフォーカスを設定する
        public void SetTreeItemFocus(TreeListViewItem tlvi)
        {
            // Scrolls the item into view, then gives it focus and selects it; the IsXxxEnable
            // checks read the Selected flag.
            tlvi.EnsureVisible();
            tlvi.Focused = true;
            tlvi.Selected = true;
        }
    }
}
