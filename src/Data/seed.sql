-- A small catalogue, run once by Program.cs when EnsureCreated makes the database.
-- A missing blender or manufacturer is the row "Unknown", a missing collection the row "none".
INSERT INTO Brands (Id, Name) VALUES (1, 'Harbour Leaf'), (2, 'Old Mill Tobacco Co.'), (3, 'Crown & Briar');
INSERT INTO Blenders (Id, Name) VALUES (1, 'Unknown'), (2, 'Thomas Reed'), (3, 'Ada Fenwick');
INSERT INTO Manufacturers (Id, Name) VALUES (1, 'Unknown'), (2, 'Northgate Works'), (3, 'Kestrel Manufacturing');
INSERT INTO Collections (Id, Name) VALUES (1, 'none'), (2, 'Sea Series'), (3, 'Heritage');
INSERT INTO TobaccoVarieties (Id, Name) VALUES (1, 'virginia'), (2, 'burley'), (3, 'perique'), (4, 'latakia'), (5, 'oriental');
INSERT INTO AddedFlavors (Id, Name) VALUES (1, 'vanilla'), (2, 'cherry'), (3, 'rum');
INSERT INTO Retailers (Id, Name) VALUES (1, 'Pipe Shop One'), (2, 'Leaf Market');
INSERT INTO Packaging (Id, Name) VALUES (1, '2oz Tin'), (2, '50g Tin'), (3, 'Pouch');

INSERT INTO TobaccoBlends (Id, Name, BlendType, Cut, Production, BrandId, BlenderId, ManufacturerId, CollectionId) VALUES
(1, 'Harbour Flake', 'Straight Virginia', 'Flake', 'available_with_retailer', 1, 2, 2, 2),
(2, 'Harbour Mixture', 'English', 'Ribbon', 'available_with_retailer', 1, 2, 2, 2),
(3, 'Evening Dock', 'Virginia/Perique', 'Broken Flake', 'available_with_retailer', 1, 2, 2, 1),
(4, 'Mill Cherry', 'Aromatic', 'Ribbon', 'available_with_retailer', 2, 1, 3, 3),
(5, 'Mill Vanilla Cream', 'Aromatic', 'Ribbon', 'discontinued', 2, 1, 3, 3),
(6, 'Millers Plug', 'Burley Based', 'Plug', 'available_with_retailer', 2, 1, 3, 1),
(7, 'Crown Latakia', 'English', 'Ribbon', 'discontinued', 3, 3, 1, 1),
(8, 'Crown Rum Flake', 'Aromatic', 'Flake', 'available_with_retailer', 3, 3, 1, 1);

INSERT INTO TobaccoBlendCompositions (TobaccoId, TobaccoTypeId) VALUES
(1, 1), (2, 1), (2, 4), (2, 5), (3, 1), (3, 3), (4, 2), (4, 1), (5, 2), (6, 2), (6, 1), (7, 4), (7, 1), (7, 5), (8, 1);

INSERT INTO TobaccoAddedFlavors (TobaccoId, FlavorId) VALUES (4, 2), (4, 1), (5, 1), (8, 3);

INSERT INTO TobaccoPackaging (TobaccoId, PackagingId) VALUES
(1, 1), (1, 2), (2, 1), (3, 2), (4, 3), (5, 3), (6, 1), (7, 1), (8, 1);

INSERT INTO TobaccoRetailers (TobaccoId, RetailerId, PackagingId, Link) VALUES
(1, 1, 1, 'https://pipeshop.example/harbour-flake'),
(1, 2, 2, 'https://leafmarket.example/harbour-flake'),
(2, 1, 1, 'https://pipeshop.example/harbour-mixture'),
(3, 2, 2, 'https://leafmarket.example/evening-dock'),
(4, 1, 3, 'https://pipeshop.example/mill-cherry'),
(6, 2, 1, 'https://leafmarket.example/millers-plug'),
(8, 1, 1, 'https://pipeshop.example/crown-rum-flake'),
(8, 2, 1, 'https://leafmarket.example/crown-rum-flake');

INSERT INTO Descriptors (Type, Name) VALUES
('tobacco varieties', 'virginia'), ('tobacco varieties', 'latakia'), ('tobacco varieties', 'burley'),
('added flavors', 'vanilla'), ('added flavors', 'cherry');
