/*
 * Menu entry data: an id, title, icon name and a target Type for selection.
 */
using System;

namespace futboldeitalia.MasterDetailNavigation
{
    public class MainNavPageMenuItem
    {
        public MainNavPageMenuItem()
        {
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
        public Type TargetType { get; set; }
    }
}
