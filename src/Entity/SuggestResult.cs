/*
 * Data holder pairing an exist flag with a list of suggested strings.
 */
using System.Collections.Generic;

namespace Catcher.Entity
{
    public class SuggestResult
    {
        public bool exist {get;set;}
        public List<string> suggest { get; set; }
    }
}
