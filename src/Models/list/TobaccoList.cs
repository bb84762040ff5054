/*
 * A user's named blend list with its type, optional description, Privacy flag and Length, tied to
 * its items, descriptors and votes through join rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Razor_MVC_project.Models.user;

namespace Razor_MVC_project.Models.list;

public enum ListType
{
    unordered,
    ordered
}

public class TobaccoList
{
    public int Id { get; set; }
    public string UserId { get; set; } = null!;
    public ApplicationUser? User { get; set; }
    public string Name { get; set; } = null!;
    public ListType Type { get; set; }
    public string? Description { get; set; }
    public bool Privacy { get; set; }
    public int Length { get; set; }

    public List<ListTobaccos> ListTobaccos { get; set; } = new();
    public List<ListDescriptors> Descriptors { get; set; } = new();
    public List<ListLike> ListLikes { get; set; } = new();

    /// <summary>
    /// Likes and Dislikes are not stored in the database, so they stay zero until code sets them
    /// after the list is loaded.
    /// </summary>
    [NotMapped]
    public int Likes { get; set; }
    [NotMapped]
    public int Dislikes { get; set; }
}
