/*
 * Plain tree node for imports with id, parent id, name and full name. Children starts empty rather
 * than null.
 */
using System.Collections.Generic;

namespace Common.Public.Models
{
    public class ImportTreeViewModel
    {
        public string Id { get; set; }

        public string ParentId { get; set; }

        public string Name { get; set; }

        public string FullName { get; set; }

        public List<ImportTreeViewModel> Children { get; set; } = new List<ImportTreeViewModel>();
    }
}
