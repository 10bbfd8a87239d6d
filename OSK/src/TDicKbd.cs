/*
 * Learns key sequences by how recently they were used, and ranks candidate keys with that. Commit
 * stores a rising counter value for the last one, two and three keys. EvalScore looks up each
 * candidate as the next key, longest sequence first, and sorts the candidates by the value found.
 * A higher counter value means more recent use.
 */
using System;
using System.Collections.Generic;
using HookSys;
using OpeLib;

namespace OSK
{
    [Serializable()]
    public class TDicKbd
    {
        /// <summary>
        /// dicKey[i] maps sequences of i+1 keys to the MaxTime value from their last commit.
        /// </summary>
        public Dictionary<int, int>[] dicKey;   // [n-gram][(0..n)キー][押下時刻順]
        public int MaxTime;
        public const int GramSize = 3;
        public const byte NO_KEY = 255;

        /// <summary>
        /// Static, so all instances share it, and each EvalScore call overwrites it.
        /// </summary>
        public static byte[] CurKey = new byte[GramSize];
        public TDicKbd()
        {
            dicKey = new Dictionary<int, int>[GramSize];
            for (var i = 0; i < GramSize; i++)
            {
                dicKey[i] = new Dictionary<int, int>();
            }
        }

        /// <summary>
        /// Packs the newest i1+1 keys of a three-key window into one int, filling unused high bytes
        /// with 0xFF; e.g. keys {5,6,7} give 0xFFFF07, 0xFF0607 and 0x050607 for i1 0, 1 and 2.
        /// </summary>
        public int KeysToInt(byte[] vkey, int i1)
        {
            switch (i1)
            {
                case 0:
                    return (0x00FFFF00 + vkey[2]);
                case 1:
                    return (0x00FF0000 + (vkey[1]*256 + vkey[2]));
                default:
                    return (vkey[0]*256*256 + vkey[1]*256 + vkey[2]);
            }
        }

        public void Commit(byte[] vkey_in) {	// 押下されたキーを実行したタイミングに辞書更新
            THookSys.Log(string.Format("commit {0} {1} {2}", vkey_in[0], vkey_in[1], vkey_in[2]));
            // vkey_in[2] is the newest key, and a gram is stored only when its oldest key
            // vkey_in[2-i] is present; each stored gram advances MaxTime, so one commit adds up to
            // 3.
            for (var i = 0; i < GramSize; i++) {
                var vk = 2-i;
                if (vkey_in[vk] != NO_KEY)
                {
                    int key;
                    int val;
                    Dictionary<int, int> dic = dicKey[i];
                    key = KeysToInt(vkey_in, i);

                    MaxTime++;
                    if (dic.TryGetValue(key, out val))
                    {
                        dic[key] = MaxTime;
                    }
                    else
                    {
                        dic.Add(key, MaxTime);
                    }
                    THookSys.Log(string.Format("辞書更新 {0:X} {1}", key, MaxTime));
                }
            }
        }
        private static int CompareAccByScore(TAcc x, TAcc y)
        {
            return x.ScoreAcc.CompareTo(y.ScoreAcc);
        }
        /// <summary>
        /// The context is vkey_in[1] and vkey_in[2], followed by each candidate's IdxAcc as the
        /// next key, truncated to a byte; candidates with IdxAcc 0 score 0.
        /// </summary>
        public void EvalScore(List<TAcc> vacc, byte[] vkey_in)
        {
            int i1;
            for (i1 = 1; i1 < GramSize; i1++)
            {
                CurKey[i1 - 1] = vkey_in[i1];
            }
            foreach (TAcc vk in vacc)
            {
                vk.ScoreAcc = 0;
                if (vk.IdxAcc != 0)
                {
                    CurKey[GramSize - 1] = (byte)(vk.IdxAcc);
                    // The longest gram found sets the score, multiplied by 256 for each key beyond
                    // one: a trigram with value 3 scores 196608, but a bigram with value 1000
                    // scores 256000 and ranks above it.
                    for (i1 = GramSize-1; 0 <= i1; i1--)
                    {
                        int j = GramSize-1-i1;
                        if (CurKey[j] != NO_KEY)
                        {
                            int val;
                            Dictionary<int, int> dic = dicKey[i1];
                            var key = KeysToInt(CurKey, i1);
                            if (dic.TryGetValue(key, out val))
                            {
                                vk.ScoreAcc = val * (long)Math.Pow(256, i1);
                                break;
                            }
                        }
                    }
                }
            }
            // The sort is ascending, so the highest scores end up last; List.Sort is not stable,
            // so candidates with equal scores may change order.
            vacc.Sort(CompareAccByScore);
        }
    }
}
