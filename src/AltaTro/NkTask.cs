using System.Collections.Generic;

namespace AltaTro
{
    /// <summary>
    /// A task as the progress window lists it: checked tasks, or their checked subtasks, become
    /// its progress entries.
    /// </summary>
    public class NkTask
    {
        public string Name { get; set; }

        /// <summary>
        /// Null is the partly checked state.
        /// </summary>
        public bool? IsChecked { get; set; }

        public bool IsSubTask { get; set; }

        public bool IsBuildingTask { get; set; }

        public List<NkTask> Subtasks { get; set; } = new List<NkTask>();
    }
}
