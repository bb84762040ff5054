/*
 * One user's vote on one TobaccoList, kept as a single row; the Agree flag records which way the
 * vote goes.
 */
using Razor_MVC_project.Models.user;

namespace Razor_MVC_project.Models.list;

public class ListLike
{
    public int Id { get; set; }
    public string UserId { get; set; } = null!;
    public ApplicationUser User { get; set; } = null!;
    public int ListId { get; set; }
    public TobaccoList TobaccoList { get; set; } = null!;
    public bool Agree { get; set; }
}
