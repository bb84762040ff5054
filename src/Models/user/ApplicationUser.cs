/*
 * Identity user extended with the lists it owns and the list votes it has cast.
 */
using Microsoft.AspNetCore.Identity;
using Razor_MVC_project.Models.list;

namespace Razor_MVC_project.Models.user;

public class ApplicationUser : IdentityUser
{
    public List<TobaccoList> Lists { get; set; } = new();
    public List<ListLike> ListLikes { get; set; } = new();
}
