/*
 * Page model holding a YourList flag and Agrees and Disagrees counts. Its GET handler does
 * nothing.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Razor_MVC_project.Views.Shared
{
	public class LikeOrRemoveViewModel : PageModel
	{
        public bool YourList { get; set; }
        public int Agrees { get; set; }
        public int Disagrees { get; set; }
        public void OnGet() { }
    }
}
