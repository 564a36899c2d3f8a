/*
 * Lists the hotel contracts' boards as a code list: the base screen shows and edits Code and
 * Remark, both required, keeps each Code unused by any other row, and reads, saves and deletes
 * rows through BelteTixMain.rClient.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The boards (Pansiyon) of the hotel contracts.</summary>
    public class BoardList : CodeListForm<Board>
    {
        public BoardList() : base("Boards", "Pansiyon", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Açıklama", true))
        {
        }

        protected override List<Board> LoadRows() => BelteTixMain.rClient.GetBoardlist();
        protected override returnMessage SaveRow(Board row) => BelteTixMain.rClient.UpdateBoard(row);
        protected override returnMessage DeleteRow(Board row) => BelteTixMain.rClient.DeleteBoard(row.RecId);
        /// <summary>
        /// RefreshRows calls this after each read, so BelteTixMain.BoardList always holds the rows
        /// last loaded here.
        /// </summary>
        protected override void Publish(List<Board> fresh) => BelteTixMain.BoardList = fresh;
    }
}
