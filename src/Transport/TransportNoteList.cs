/*
 * Lists, edits and deletes the transport operation's daily notes by giving the generic code-list
 * form a key, a caption and two fields, and by routing its load, save and delete through the
 * shared remote client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Transport.TransportForms
{
    /// <summary>The daily notes of the transport operation (Günlük Notlar).</summary>
    public class TransportNoteList : CodeListForm<TransportNote>
    {
        public TransportNoteList() : base("TransportNoteList", "Günlük Notlar", null,
            new CodeField("NoteDate", "Tarih", true),
            new CodeField("Note", "Not", true))
        {
        }

        protected override List<TransportNote> LoadRows() => BelteTixMain.rClient.GetTransportNoteList();
        protected override returnMessage SaveRow(TransportNote row) => BelteTixMain.rClient.UpdateTransportNote(row);
        /// <summary>
        /// Deletion sends only the note's RecId, while saving sends the whole row.
        /// </summary>
        protected override returnMessage DeleteRow(TransportNote row) => BelteTixMain.rClient.DeleteTransportNote(row.RecId);
    }
}
