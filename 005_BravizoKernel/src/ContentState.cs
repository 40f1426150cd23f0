/*
 * Tracks a record's change state as a DataRowState, starting as Unchanged when constructed.
 */
using System.Data;

namespace Bravizo.Kernel {
   public class ContentState {
        public DataRowState RecordState { get; set; }

        public ContentState() {
            RecordState = DataRowState.Unchanged;
        }
    }
}
