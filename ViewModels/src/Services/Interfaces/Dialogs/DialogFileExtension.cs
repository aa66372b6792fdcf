using System.Collections.Generic;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Represents a file type
    /// </summary>
    public class DialogFileExtension
    {
        /// <param name="name">The DisplayName for the Filter.</param>
        /// <param name="extensions">The collection of extensions, NOTE: DO NOT include '.' in the extension.</param>
        public DialogFileExtension(string name, params string[] extensions)
        {
            Name = name;
            // The spread copies the params array, so later changes to a caller's array don't reach
            // Extensions. Passing no extensions gives an empty list.
            Extensions = [.. extensions];
        }
        /// <summary>
        /// The DisplayName for the Filter.
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// Collection of extensions, NOTE: DO NOT include '.' in the extension.
        /// </summary>
        public IReadOnlyList<string> Extensions { get; }

    }
}
