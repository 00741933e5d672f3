using System.Threading.Tasks;
using IxreVik.Game.Chess;
using IxreVik.Game.Chess.Record;
using Windows.Storage;

namespace App.Flyouts
{
    partial class RecordFiles
    {
        /// <summary>
        /// Saves record into file in recordType (SaveAsync). SaveResultAsync hands it a file it has
        /// just created, so the two flags change nothing.
        /// </summary>
        static Task<bool> SaveRecordFile(TreeCursor<MoveNode> record, RecordType recordType, StorageFile file, bool overwrite, bool unused)
        {
            return SaveAsync(record, file, recordType);
        }
    }
}
