/*
 * Loads lookup values for tobacco forms: distinct blend types, cuts, names, brand names and
 * blender names from the blends, plus every variety and flavor name. Create opens a service scope,
 * resolves a DbContext and builds the instance inside it, then disposes the scope. All values are
 * materialized first, so they outlive the context.
 */
using Microsoft.EntityFrameworkCore;
using Razor_MVC_project.Data;
using Razor_MVC_project.Models.tobacco;

namespace Razor_MVC_project.Singletons;

public class FormInformation
{
    public HashSet<string> BlendTypes { get; set; }
    public HashSet<string> Cuts { get; set; }
    public HashSet<string> Names { get; set; }
    public HashSet<string> Brands { get; set; }
    public HashSet<string> Blenders { get; set; }
    public string[] TobaccoVarieties { get; set; } 
    public string[] AddedFlavors { get; set; }

    private FormInformation(ApplicationDbContext _context) { 
        var tobaccoBlends = _context.TobaccoBlends.Include(t=>t.Brand).Include(t=>t.Blender);
        // Each set enumerates the query on its own, so each one runs a separate database query.
        // Duplicates collapse: two blends cut as Flake give one entry.
        BlendTypes = new (tobaccoBlends.Select(t => t.BlendType));
        Cuts = new (tobaccoBlends.Select(t => t.Cut));
        Names = new (tobaccoBlends.Select(t => t.Name));
        Brands = new (tobaccoBlends.Select(t => t.Brand.Name));
        Blenders = new (tobaccoBlends.Select(t => t.Blender.Name));

        // Unlike the sets above, these arrays keep duplicate names.
        TobaccoVarieties = _context.TobaccoVarieties.Select(t => t.Name).ToArray();
        AddedFlavors = _context.AddedFlavors.Select(t => t.Name).ToArray();
    }

    /// <summary>
    /// The constructor is private, so this is the only way to build an instance.
    /// </summary>
    public static FormInformation Create(IServiceProvider serviceProvider) { 
        using IServiceScope scope = serviceProvider.CreateScope();

        var context = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();

        return new FormInformation(context);
    }


}
