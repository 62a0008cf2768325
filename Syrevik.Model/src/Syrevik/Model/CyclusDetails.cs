using System;
using System.Windows.Forms;

namespace Syrevik.Model
{
    /// <summary>
    /// The details of one cycle as the cycle list and the cycle dialog show them. Built from and
    /// turned back into the record of Data.CyclDetailsGet / Data.CyclUpdate.
    /// </summary>
    public class CyclusDetails
    {
        public string sTitle, sMessweise, sChild, sComment;
        public DateTime datErsterTag;
        public int iHL, iDays;
        /// <summary>the grid rows of the cycle, kept by the Presenter in the cycle node's Tag</summary>
        public DataGridViewRowCollection dgvCyclus;

        public CyclusDetails()
        {
        }

        /// <summary>A null record (no such cycle) leaves the details empty.</summary>
        public CyclusDetails(object[] cyclDetails)
        {
            if (cyclDetails == null) return;
            sTitle = (string)(cyclDetails[(int)Data.CyclDetail.Nummer] ?? cyclDetails[(int)Data.CyclDetail.Name]);
            datErsterTag = cyclDetails[(int)Data.CyclDetail.DatFirstDay] == null ? DateTime.MinValue : (DateTime)cyclDetails[(int)Data.CyclDetail.DatFirstDay];
            iHL = (int)cyclDetails[(int)Data.CyclDetail.FirstDegreeTemp];
            iDays = (int)cyclDetails[(int)Data.CyclDetail.Days];
            sMessweise = (string)cyclDetails[(int)Data.CyclDetail.MessPerson];
            sChild = (string)cyclDetails[(int)Data.CyclDetail.Children];
            sComment = (string)cyclDetails[(int)Data.CyclDetail.Comment];
        }

        /// <summary>
        /// The six columns of the cycle list after the title: 1st day, 1st hM, days, type, children,
        /// comment. The first day's sub-item keeps the date in its Tag.
        /// </summary>
        public ListViewItem.ListViewSubItem[] lvItems
        {
            get
            {
                return new ListViewItem.ListViewSubItem[] {
                    new ListViewItem.ListViewSubItem(null, datErsterTag.Ticks == 0 ? "" : datErsterTag.ToShortDateString()) { Tag = datErsterTag },
                    new ListViewItem.ListViewSubItem(null, iHL.ToString()),
                    new ListViewItem.ListViewSubItem(null, iDays.ToString()),
                    new ListViewItem.ListViewSubItem(null, sMessweise),
                    new ListViewItem.ListViewSubItem(null, sChild),
                    new ListViewItem.ListViewSubItem(null, sComment) };
            }
            set
            {
                if (value[0].Tag is DateTime) datErsterTag = (DateTime)value[0].Tag;
                else DateTime.TryParse(value[0].Text, out datErsterTag);
                int.TryParse(value[1].Text, out iHL);
                int.TryParse(value[2].Text, out iDays);
                sMessweise = value[3].Text;
                sChild = value[4].Text;
                sComment = value[5].Text;
            }
        }

        /// <summary>the record for Data.CyclUpdate</summary>
        public object oCyclUpdateItems
        {
            get { return new object[] { sTitle, datErsterTag, iHL, iDays, sMessweise, sChild, sComment, sTitle }; }
        }
    }
}
