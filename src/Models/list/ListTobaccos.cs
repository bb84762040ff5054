/*
 * Join row that puts one TobaccoBlend on one TobaccoList; Order is nullable, and the tests expect
 * an ordered list to hold positions 1, 2, 3 with no gap.
 */
using Razor_MVC_project.Models.tobacco;

namespace Razor_MVC_project.Models.list;

public class ListTobaccos
{
    public int Id { get; set; }
    public int ListId { get; set; }
    public TobaccoList List { get; set; } = null!;
    public int TobaccoId { get; set; }
    public TobaccoBlend TobaccoBlend { get; set; } = null!;
    public int? Order { get; set; }
}
