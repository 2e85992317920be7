/*
 * Pairs a hidden Id with a display Name for list controls: both strings are set once in the
 * constructor and only read through getters. ToString returns the Name, so a ComboBox shows the
 * text while code can still read the Id from the selected item.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Printing;


//共通関数用クラス
namespace TanaKanri2014
{
    class public_class
    {
        public public_class()
        {
        }

        /// <summary>
        /// ComboBox用アイテムクラス
        /// </summary>
        public class MyComboBoxItem
        {
            /// <summary>
            /// ID
            /// </summary>
            private string m_id = "";
            /// <summary>
            /// 表示するもの
            /// </summary>
            private string m_name = "";

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id"></param>
            /// <param name="name"></param>
            public MyComboBoxItem(string id, string name)
            {
                // Neither field has a setter, so an item keeps these values after it is added to a
                // list.
                this.m_id = id;
                this.m_name = name;
            }
            /// <summary>
            /// プロパティ
            /// </summary>
            public string Id
            {
                get
                {
                    return this.m_id;
                }
            }
            /// <summary>
            /// プロパティ
            /// </summary>
            public string Name
            {
                get
                {
                    return this.m_name;
                }
            }
            /// <summary>
            /// Nameを使用して
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // A ComboBox with no DisplayMember shows each item's ToString, so the list shows
                // Name; for example, an item built as ("A01", "Bolts") shows "Bolts" and still
                // returns "A01" from Id.
                return m_name;
            }
        }
    }
}
