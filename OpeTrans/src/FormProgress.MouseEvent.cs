/*
 * Rewrites an integer event ID in place according to the _OpeVer value. TransMouseEvent picks one
 * of three lookup tables, written as switch statements, and overwrites the caller's iEventId with
 * the entry it finds, so the caller reads the result back from the same variable it passed by ref.
 * An ID the chosen table lacks becomes 0, and a version with no table leaves the ID untouched. An
 * exception is logged and the ID is reset to 0. Every value a table produces lies between 0 and
 * 123. The class part also declares three private delegate types with void signatures.
 */
namespace OpeTrans
{
    using OpeLib;
    using System;
    using System.Windows.Forms;

    public partial class FormProgress : Form
    {
        /// <summary>
        /// Takes the version and the ID by ref and returns nothing; the only output is the new
        /// value of iEventId. The tables share many targets: 38 comes from 30 under VER2_0, from 90
        /// under EX1_0 and from 31 under EX2_0 or EX2_1. Calling it twice on the same variable
        /// applies the table twice, so the second call usually changes the value again; for example
        /// VER2_0 turns 5 into 6 and then into 7.
        /// </summary>
        private void TransMouseEvent(OpeLib._OpeVer sfv, ref int iEventId)
        {
            // Anything thrown inside is caught below, which logs it and sets iEventId to 0, so no
            // exception leaves this method.
            try
            {
                // There is no default branch here. For any _OpeVer value other than VER2_0, EX1_0,
                // EX2_0 and EX2_1, no table runs and iEventId keeps whatever value the caller
                // passed in. An unmatched ID inside a table, by contrast, becomes 0.
                switch (sfv)
                {
                    // VER2_0 accepts the contiguous range 0 to 53 and is the EX1_0 table moved
                    // down by 60. For every k from 0 to 53 the result for k here equals the EX1_0
                    // result for k + 60; for example, 35 here and 95 there both give 54.
                    case _OpeVer.VER2_0:
                        switch (iEventId)
                        {
                            // Unlike the other two tables, this one turns 0 into 1 instead of
                            // treating it as unmatched. From 0 to 29 each ID simply grows by one,
                            // so 12 becomes 13.
                            case 0:
                                iEventId = 1;
                                break;

                            case 1:
                                iEventId = 2;
                                break;

                            case 2:
                                iEventId = 3;
                                break;

                            case 3:
                                iEventId = 4;
                                break;

                            case 4:
                                iEventId = 5;
                                break;

                            case 5:
                                iEventId = 6;
                                break;

                            case 6:
                                iEventId = 7;
                                break;

                            case 7:
                                iEventId = 8;
                                break;

                            case 8:
                                iEventId = 9;
                                break;

                            case 9:
                                iEventId = 10;
                                break;

                            case 10:
                                iEventId = 11;
                                break;

                            case 11:
                                iEventId = 12;
                                break;

                            case 12:
                                iEventId = 13;
                                break;

                            case 13:
                                iEventId = 14;
                                break;

                            case 14:
                                iEventId = 15;
                                break;

                            case 15:
                                iEventId = 0x10;
                                break;

                            case 0x10:
                                iEventId = 0x11;
                                break;

                            case 0x11:
                                iEventId = 0x12;
                                break;

                            case 0x12:
                                iEventId = 0x13;
                                break;

                            case 0x13:
                                iEventId = 20;
                                break;

                            case 20:
                                iEventId = 0x15;
                                break;

                            case 0x15:
                                iEventId = 0x16;
                                break;

                            case 0x16:
                                iEventId = 0x17;
                                break;

                            case 0x17:
                                iEventId = 0x18;
                                break;

                            case 0x18:
                                iEventId = 0x19;
                                break;

                            case 0x19:
                                iEventId = 0x1a;
                                break;

                            case 0x1a:
                                iEventId = 0x1b;
                                break;

                            case 0x1b:
                                iEventId = 0x1c;
                                break;

                            case 0x1c:
                                iEventId = 0x1d;
                                break;

                            case 0x1d:
                                iEventId = 30;
                                break;

                            // The +1 run stops at 30, which jumps to 38, so no ID in this table
                            // yields 31 to 37.
                            case 30:
                                iEventId = 0x26;
                                break;

                            // From 31 on the targets are not in ascending order. 31 and 32 give 50
                            // and 51, while 33 and 34 give the smaller 48 and 49, and 35 to 37
                            // give 54 to 56.
                            case 0x1f:
                                iEventId = 50;
                                break;

                            case 0x20:
                                iEventId = 0x33;
                                break;

                            case 0x21:
                                iEventId = 0x30;
                                break;

                            case 0x22:
                                iEventId = 0x31;
                                break;

                            case 0x23:
                                iEventId = 0x36;
                                break;

                            case 0x24:
                                iEventId = 0x37;
                                break;

                            case 0x25:
                                iEventId = 0x38;
                                break;

                            // 38 to 43 add 22 and map to 60 to 65, so 57 to 59 and 66 to 70 cannot
                            // come out of this table.
                            case 0x26:
                                iEventId = 60;
                                break;

                            case 0x27:
                                iEventId = 0x3d;
                                break;

                            case 40:
                                iEventId = 0x3e;
                                break;

                            case 0x29:
                                iEventId = 0x3f;
                                break;

                            case 0x2a:
                                iEventId = 0x40;
                                break;

                            case 0x2b:
                                iEventId = 0x41;
                                break;

                            // 44 to 53 add 27, so 44 becomes 71 and the last entry, 53, becomes
                            // 80, the highest value this table can return.
                            case 0x2c:
                                iEventId = 0x47;
                                break;

                            case 0x2d:
                                iEventId = 0x48;
                                break;

                            case 0x2e:
                                iEventId = 0x49;
                                break;

                            case 0x2f:
                                iEventId = 0x4a;
                                break;

                            case 0x30:
                                iEventId = 0x4b;
                                break;

                            case 0x31:
                                iEventId = 0x4c;
                                break;

                            case 50:
                                iEventId = 0x4d;
                                break;

                            case 0x33:
                                iEventId = 0x4e;
                                break;

                            case 0x34:
                                iEventId = 0x4f;
                                break;

                            case 0x35:
                                iEventId = 80;
                                break;

                            // Negative IDs and anything above 53 land here and become 0.
                            default:
                                iEventId = 0;
                                break;
                        }
                        // Leaves the version switch; nothing follows it in the try, so the method
                        // returns with the table's value.
                        break;

                    // EX1_0 covers the contiguous range 60 to 125. Every ID below 60, including 0,
                    // goes to 0 through the default. Its entries are not listed in numeric order,
                    // so to check a value, search for its case instead of counting down the list.
                    case _OpeVer.EX1_0:
                        switch (iEventId)
                        {
                            // 60 to 89 subtract 59 and give 1 to 30; for instance, 75 becomes 16.
                            case 60:
                                iEventId = 1;
                                break;

                            case 0x3d:
                                iEventId = 2;
                                break;

                            case 0x3e:
                                iEventId = 3;
                                break;

                            case 0x3f:
                                iEventId = 4;
                                break;

                            case 0x40:
                                iEventId = 5;
                                break;

                            case 0x41:
                                iEventId = 6;
                                break;

                            case 0x42:
                                iEventId = 7;
                                break;

                            case 0x43:
                                iEventId = 8;
                                break;

                            case 0x44:
                                iEventId = 9;
                                break;

                            case 0x45:
                                iEventId = 10;
                                break;

                            case 70:
                                iEventId = 11;
                                break;

                            case 0x47:
                                iEventId = 12;
                                break;

                            case 0x48:
                                iEventId = 13;
                                break;

                            case 0x49:
                                iEventId = 14;
                                break;

                            case 0x4a:
                                iEventId = 15;
                                break;

                            case 0x4b:
                                iEventId = 0x10;
                                break;

                            case 0x4c:
                                iEventId = 0x11;
                                break;

                            case 0x4d:
                                iEventId = 0x12;
                                break;

                            case 0x4e:
                                iEventId = 0x13;
                                break;

                            case 0x4f:
                                iEventId = 20;
                                break;

                            case 80:
                                iEventId = 0x15;
                                break;

                            case 0x51:
                                iEventId = 0x16;
                                break;

                            case 0x52:
                                iEventId = 0x17;
                                break;

                            case 0x53:
                                iEventId = 0x18;
                                break;

                            case 0x54:
                                iEventId = 0x19;
                                break;

                            case 0x55:
                                iEventId = 0x1a;
                                break;

                            case 0x56:
                                iEventId = 0x1b;
                                break;

                            case 0x57:
                                iEventId = 0x1c;
                                break;

                            case 0x58:
                                iEventId = 0x1d;
                                break;

                            case 0x59:
                                iEventId = 30;
                                break;

                            // 90 to 97 repeat the jumps of VER2_0 IDs 30 to 37. 90 gives 38, 91
                            // and 92 give 50 and 51, 93 and 94 give 48 and 49, and 95 to 97 give
                            // 54 to 56.
                            case 90:
                                iEventId = 0x26;
                                break;

                            case 0x5b:
                                iEventId = 50;
                                break;

                            case 0x5c:
                                iEventId = 0x33;
                                break;

                            case 0x5d:
                                iEventId = 0x30;
                                break;

                            case 0x5e:
                                iEventId = 0x31;
                                break;

                            case 0x5f:
                                iEventId = 0x36;
                                break;

                            case 0x60:
                                iEventId = 0x37;
                                break;

                            case 0x61:
                                iEventId = 0x38;
                                break;

                            // 121 and 122 are listed here, ahead of 98, and give 58 and 59, two
                            // targets VER2_0 never produces.
                            case 0x79:
                                iEventId = 0x3a;
                                break;

                            case 0x7a:
                                iEventId = 0x3b;
                                break;

                            // 98 to 103 subtract 38 and give 60 to 65.
                            case 0x62:
                                iEventId = 60;
                                break;

                            case 0x63:
                                iEventId = 0x3d;
                                break;

                            case 100:
                                iEventId = 0x3e;
                                break;

                            case 0x65:
                                iEventId = 0x3f;
                                break;

                            case 0x66:
                                iEventId = 0x40;
                                break;

                            case 0x67:
                                iEventId = 0x41;
                                break;

                            // 104 to 118 subtract 33 and give 71 to 85, so 118 becomes 85, above
                            // the 80 at which VER2_0 stops.
                            case 0x68:
                                iEventId = 0x47;
                                break;

                            case 0x69:
                                iEventId = 0x48;
                                break;

                            case 0x6a:
                                iEventId = 0x49;
                                break;

                            case 0x6b:
                                iEventId = 0x4a;
                                break;

                            case 0x6c:
                                iEventId = 0x4b;
                                break;

                            case 0x6d:
                                iEventId = 0x4c;
                                break;

                            case 110:
                                iEventId = 0x4d;
                                break;

                            case 0x6f:
                                iEventId = 0x4e;
                                break;

                            case 0x70:
                                iEventId = 0x4f;
                                break;

                            case 0x71:
                                iEventId = 80;
                                break;

                            case 0x72:
                                iEventId = 0x51;
                                break;

                            case 0x73:
                                iEventId = 0x52;
                                break;

                            case 0x74:
                                iEventId = 0x53;
                                break;

                            case 0x75:
                                iEventId = 0x54;
                                break;

                            case 0x76:
                                iEventId = 0x55;
                                break;

                            // 119 and 120 are the only IDs this table leaves unchanged.
                            case 0x77:
                                iEventId = 0x77;
                                break;

                            case 120:
                                iEventId = 120;
                                break;

                            // 123 to 125 subtract 2 and give 121 to 123. So 123 is both an input
                            // and, from 125, an output, and it is the largest value any table
                            // returns.
                            case 0x7b:
                                iEventId = 0x79;
                                break;

                            case 0x7c:
                                iEventId = 0x7a;
                                break;

                            case 0x7d:
                                iEventId = 0x7b;
                                break;

                            // 0 is listed next to default but behaves exactly like any unlisted
                            // ID, such as 59 or 126, and yields 0.
                            case 0:
                            default:
                                iEventId = 0;
                                break;
                        }
                        // Ends the EX1_0 branch, which, like VER2_0, falls through to the end of
                        // the try.
                        break;

                    // EX2_0 and EX2_1 share one table, which accepts 1 to 72. Its cases end in
                    // return rather than break, so a hit leaves the method at once. Only 0 and
                    // unlisted IDs fall through to the zeroing line after the inner switch.
                    case _OpeVer.EX2_0:
                    case _OpeVer.EX2_1:
                        switch (iEventId)
                        {
                            // 1 to 30 come back unchanged, the only long run of unchanged IDs in
                            // any table.
                            case 1:
                                iEventId = 1;
                                return;

                            case 2:
                                iEventId = 2;
                                return;

                            case 3:
                                iEventId = 3;
                                return;

                            case 4:
                                iEventId = 4;
                                return;

                            case 5:
                                iEventId = 5;
                                return;

                            case 6:
                                iEventId = 6;
                                return;

                            case 7:
                                iEventId = 7;
                                return;

                            case 8:
                                iEventId = 8;
                                return;

                            case 9:
                                iEventId = 9;
                                return;

                            case 10:
                                iEventId = 10;
                                return;

                            case 11:
                                iEventId = 11;
                                return;

                            case 12:
                                iEventId = 12;
                                return;

                            case 13:
                                iEventId = 13;
                                return;

                            case 14:
                                iEventId = 14;
                                return;

                            case 15:
                                iEventId = 15;
                                return;

                            case 0x10:
                                iEventId = 0x10;
                                return;

                            case 0x11:
                                iEventId = 0x11;
                                return;

                            case 0x12:
                                iEventId = 0x12;
                                return;

                            case 0x13:
                                iEventId = 0x13;
                                return;

                            case 20:
                                iEventId = 20;
                                return;

                            case 0x15:
                                iEventId = 0x15;
                                return;

                            case 0x16:
                                iEventId = 0x16;
                                return;

                            case 0x17:
                                iEventId = 0x17;
                                return;

                            case 0x18:
                                iEventId = 0x18;
                                return;

                            case 0x19:
                                iEventId = 0x19;
                                return;

                            case 0x1a:
                                iEventId = 0x1a;
                                return;

                            case 0x1b:
                                iEventId = 0x1b;
                                return;

                            case 0x1c:
                                iEventId = 0x1c;
                                return;

                            case 0x1d:
                                iEventId = 0x1d;
                                return;

                            case 30:
                                iEventId = 30;
                                return;

                            // From 31 to 38 this table matches EX1_0 moved down by 59. 31 here and
                            // 90 there both give 38, and 38 here and 97 there both give 56.
                            case 0x1f:
                                iEventId = 0x26;
                                return;

                            case 0x20:
                                iEventId = 50;
                                return;

                            case 0x21:
                                iEventId = 0x33;
                                return;

                            case 0x22:
                                iEventId = 0x30;
                                return;

                            case 0x23:
                                iEventId = 0x31;
                                return;

                            case 0x24:
                                iEventId = 0x36;
                                return;

                            case 0x25:
                                iEventId = 0x37;
                                return;

                            case 0x26:
                                iEventId = 0x38;
                                return;

                            // 39 and 40 give 58 and 59, the same targets EX1_0 reaches from 121
                            // and 122.
                            case 0x27:
                                iEventId = 0x3a;
                                return;

                            case 40:
                                iEventId = 0x3b;
                                return;

                            // 41 to 46 add 19 and give 60 to 65, and 47 to 61 add 24 and give 71
                            // to 85; for example, 50 becomes 74.
                            case 0x29:
                                iEventId = 60;
                                return;

                            case 0x2a:
                                iEventId = 0x3d;
                                return;

                            case 0x2b:
                                iEventId = 0x3e;
                                return;

                            case 0x2c:
                                iEventId = 0x3f;
                                return;

                            case 0x2d:
                                iEventId = 0x40;
                                return;

                            case 0x2e:
                                iEventId = 0x41;
                                return;

                            case 0x2f:
                                iEventId = 0x47;
                                return;

                            case 0x30:
                                iEventId = 0x48;
                                return;

                            case 0x31:
                                iEventId = 0x49;
                                return;

                            case 50:
                                iEventId = 0x4a;
                                return;

                            case 0x33:
                                iEventId = 0x4b;
                                return;

                            case 0x34:
                                iEventId = 0x4c;
                                return;

                            case 0x35:
                                iEventId = 0x4d;
                                return;

                            case 0x36:
                                iEventId = 0x4e;
                                return;

                            case 0x37:
                                iEventId = 0x4f;
                                return;

                            case 0x38:
                                iEventId = 80;
                                return;

                            case 0x39:
                                iEventId = 0x51;
                                return;

                            case 0x3a:
                                iEventId = 0x52;
                                return;

                            case 0x3b:
                                iEventId = 0x53;
                                return;

                            case 60:
                                iEventId = 0x54;
                                return;

                            case 0x3d:
                                iEventId = 0x55;
                                return;

                            // 62 to 66 give 119 to 123, the values EX1_0 produces from 119, 120
                            // and 123 to 125.
                            case 0x3e:
                                iEventId = 0x77;
                                return;

                            case 0x3f:
                                iEventId = 120;
                                return;

                            case 0x40:
                                iEventId = 0x79;
                                return;

                            case 0x41:
                                iEventId = 0x7a;
                                return;

                            case 0x42:
                                iEventId = 0x7b;
                                return;

                            // 67 to 72 fill the gaps left above: 67 gives 57 and 68 to 72 give 66
                            // to 70, targets neither of the other tables yields.
                            case 0x43:
                                iEventId = 0x39;
                                return;

                            case 0x44:
                                iEventId = 0x42;
                                return;

                            case 0x45:
                                iEventId = 0x43;
                                return;

                            case 70:
                                iEventId = 0x44;
                                return;

                            case 0x47:
                                iEventId = 0x45;
                                return;

                            case 0x48:
                                iEventId = 70;
                                return;

                            // 0 is listed, but like the default it only breaks to the line below
                            // and ends as 0.
                            case 0:
                                break;

                            default:
                                break;
                        }
                        // Reached only when no case of this table matched, since every hit has
                        // already returned. Negative IDs, 0 and anything above 72 end here as 0.
                        iEventId = 0;
                        break;
                }
            }
            catch (Exception exception)
            {
                // The exception is logged before the ID is cleared, so a thrown error leaves
                // iEventId at 0 whichever table was running.
                ComApi.OutputEventLog(exception);
                iEventId = 0;
            }
        }
        /// <summary>
        /// Delegate type for a method with no parameters and no return value.
        /// </summary>
        private delegate void SetFormCloseDelegate();

        /// <summary>
        /// Delegate type for a void method taking two ints, a minimum and a maximum.
        /// </summary>
        private delegate void SetProgressBarMinMaxDelegate(int iMin, int iMax);

        /// <summary>
        /// Delegate type for a void method taking a single int.
        /// </summary>
        private delegate void SetProgressBarValueDelegate(int iValue);
    }
}
