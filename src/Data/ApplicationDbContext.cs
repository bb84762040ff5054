/*
 * Entity Framework Core context for the tobacco catalogue, user lists and ASP.NET Core Identity,
 * keyed to ApplicationUser. Each DbSet exposes one table, and OnModelCreating wires the
 * relationships between them. Join entities link blends to varieties, flavors, retailers,
 * packaging and lists, while blenders, manufacturers, collections and brands each own many blends.
 * The composition, added-flavor and retailer join rows are deleted when a row they point to is
 * deleted. The other relationships leave delete behaviour to EF Core's conventions.
 */
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Razor_MVC_project.Models.tobacco;
using Razor_MVC_project.Models.list;
using Razor_MVC_project.Models.user;

namespace Razor_MVC_project.Data;
/// <summary>
/// Inheriting from IdentityDbContext with ApplicationUser brings in the Identity user, role and
/// claim tables. That is what lets ApplicationUser be given the Lists and ListLikes relationships
/// below.
/// </summary>
public class ApplicationDbContext : IdentityDbContext<ApplicationUser>{
    public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options)
    : base(options)
    {        
    }

    public DbSet<AddedFlavor> AddedFlavors { get; set; }
    public DbSet<Blender> Blenders { get; set; }
    public DbSet<Brand> Brands { get; set; }
    public DbSet<Collection> Collections { get; set; }
    public DbSet<Manufacturer> Manufacturers { get; set; }
    public DbSet<Retailer> Retailers { get; set; }
    public DbSet<TobaccoRetailer> TobaccoRetailers { get; set; }
    public DbSet<TobaccoBlend> TobaccoBlends { get; set; }
    public DbSet<TobaccoAddedFlavor> TobaccoAddedFlavors { get; set; }
    public DbSet<TobaccoBlendComposition> TobaccoBlendCompositions { get; set; }
    public DbSet<TobaccoVariety> TobaccoVarieties { get; set; }
    public DbSet<TobaccoList> TobaccoLists { get; set; }
    public DbSet<ListTobaccos> ListTobaccos { get; set; }
    public DbSet<Descriptor> Descriptors { get; set; }
    public DbSet<ListDescriptors> ListDescriptors { get; set; }
    /// <summary>
    /// By EF Core convention these property names become the default table names, so ListLike and
    /// Packaging map to singular names while most others are plural.
    /// </summary>
    public DbSet<ListLike> ListLike { get; set; }
    public DbSet<Packaging> Packaging { get; set; }
    public DbSet<TobaccoPackaging> TobaccoPackaging { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Must run first, because it configures the Identity tables and keys that the mappings
        // below add to.
        base.OnModelCreating(modelBuilder);

        // TobaccoBlendComposition model
        modelBuilder.Entity<TobaccoBlendComposition>()
        .HasOne(t => t.TobaccoBlend)
        .WithMany(t => t.TobaccoBlendCompositions)
        .HasForeignKey(t => t.TobaccoId)
        .OnDelete(DeleteBehavior.Cascade);

        // Together with the mapping above, this makes TobaccoBlendComposition a join row between a
        // blend (TobaccoId) and a variety (TobaccoTypeId). Deleting either one removes its
        // composition rows.
        modelBuilder.Entity<TobaccoBlendComposition>()
        .HasOne(t => t.TobaccoVariety)
        .WithMany(t => t.TobaccoBlendCompositions)
        .HasForeignKey(t => t.TobaccoTypeId)
        .OnDelete(DeleteBehavior.Cascade);

        // TobaccoAddedFlavor module
        modelBuilder.Entity<TobaccoAddedFlavor>()
        .HasOne(t => t.TobaccoBlend)
        .WithMany(t => t.TobaccoAddedFlavors)
        .HasForeignKey(t => t.TobaccoId)
        .OnDelete(DeleteBehavior.Cascade);

        // Same cascade pattern for flavors: deleting a blend or an AddedFlavor deletes the
        // matching TobaccoAddedFlavor rows.
        modelBuilder.Entity<TobaccoAddedFlavor>()
        .HasOne(t => t.AddedFlavor)
        .WithMany(t => t.TobaccoAddedFlavors)
        .HasForeignKey(t => t.FlavorId)
        .OnDelete(DeleteBehavior.Cascade);

        // TobaccoRetailer module
        modelBuilder.Entity<TobaccoRetailer>()
        .HasOne(t => t.TobaccoBlend)
        .WithMany(t => t.TobaccoRetailers)
        .HasForeignKey(t => t.TobaccoId)
        .OnDelete(DeleteBehavior.Cascade);

        modelBuilder.Entity<TobaccoRetailer>()
        .HasOne(t => t.Retailer)
        .WithMany(t => t.TobaccoRetailers)
        .HasForeignKey(t => t.RetailerId)
        .OnDelete(DeleteBehavior.Cascade);
        
        // A retailer row also points at a packaging through PackagingId. Removing that packaging
        // cascades to the retailer rows too, just as removing the blend or the retailer does.
        modelBuilder.Entity<TobaccoRetailer>()
        .HasOne(t => t.Packaging)
        .WithMany(t => t.TobaccoRetailers)
        .HasForeignKey(t => t.PackagingId)
        .OnDelete(DeleteBehavior.Cascade);

        // Blender module
        modelBuilder.Entity<Blender>()
        .HasMany(b => b.Blends)
        .WithOne(b => b.Blender)
        .HasForeignKey(b => b.BlenderId);

        // Manufacturer module
        modelBuilder.Entity<Manufacturer>()
        .HasMany(b => b.Blends)
        .WithOne(b => b.Manufacturer)
        .HasForeignKey(b => b.ManufacturerId);

        // Collection module
        modelBuilder.Entity<Collection>()
        .HasMany(b => b.Blends)
        .WithOne(b => b.Collection)
        .HasForeignKey(b => b.CollectionId);


        // Brand module
        modelBuilder.Entity<Brand>()
        .HasMany(b => b.Blends)
        .WithOne(tb => tb.Brand)
        .HasForeignKey(tb => tb.BrandId);

        //TobaccoList & ApplicationUser & ListTobaccos module

        modelBuilder.Entity<ApplicationUser>()
            .HasMany(b => b.Lists)
            .WithOne(b => b.User)
            .HasForeignKey(b => b.UserId);

        // Describes the ApplicationUser-to-Lists relationship again from the list side. Both calls
        // name the same UserId key and navigations, so they must be changed together to stay one
        // relationship.
        modelBuilder.Entity<TobaccoList>()
            .HasOne(u => u.User)
            .WithMany(l => l.Lists)
            .HasForeignKey(u => u.UserId);

        // Type is saved in the database as text through a string conversion.
        modelBuilder.Entity<TobaccoList>()
            .Property(t => t.Type)
            .HasConversion<string>();

        // ListTobaccos links a blend to a list through TobaccoId and ListId, giving a many-to-many
        // between TobaccoList and TobaccoBlend.
        modelBuilder.Entity<ListTobaccos>()
            .HasOne(b => b.TobaccoBlend)
            .WithMany(b => b.ListTobaccos)
            .HasForeignKey(b => b.TobaccoId);

        modelBuilder.Entity<ListTobaccos>()
            .HasOne(b => b.List)
            .WithMany(b => b.ListTobaccos)
            .HasForeignKey(t => t.ListId);

        //TobaccoList & ApplicationUser & ListDescriptors module

        modelBuilder.Entity<ListDescriptors>()
            .HasOne(b => b.Descriptor)
            .WithMany(b => b.ListDescriptions)
            .HasForeignKey(b => b.DescriptorId);

        // On the list side this join collection is named Descriptors, while on the Descriptor side
        // it is named ListDescriptions.
        modelBuilder.Entity<ListDescriptors>()
            .HasOne(b => b.List)
            .WithMany(b => b.Descriptors)
            .HasForeignKey(t => t.ListId);

        // List Like module

        modelBuilder.Entity<ListLike>()
            .HasOne(b => b.User)
            .WithMany(b => b.ListLikes)
            .HasForeignKey(b => b.UserId);
        
        // ListLike records one user liking one list through UserId and ListId.
        modelBuilder.Entity<ListLike>()
            .HasOne(b => b.TobaccoList)
            .WithMany(b => b.ListLikes)
            .HasForeignKey(b => b.ListId);

        // Tobacco Packaging module
        modelBuilder.Entity<TobaccoPackaging>()
        .HasOne(b => b.TobaccoBlend)
        .WithMany(b => b.TobaccoPackaging)
        .HasForeignKey(b => b.TobaccoId);

        
        // TobaccoPackaging is a second link from blends to packaging, separate from the
        // PackagingId on TobaccoRetailer.
        modelBuilder.Entity<TobaccoPackaging>()
        .HasOne(b => b.Packaging)
        .WithMany(b => b.TobaccoPackaging)
        .HasForeignKey(t => t.PackagingId);
    }
}
