// Lists the family types of a Revit stand-in document, as the add-in's element provider finds them.
using Autodesk.Revit.DB;
using BrinoLor.BimCore.Services.ElementProviders;

var doc = new Document();
var door = doc.Add(new Family { Name = "Single Door" });
doc.Add(new FamilySymbol { Name = "Single Door 900x2100", Family = door });
doc.Add(new FamilySymbol { Name = "Single Door 1000x2100", Family = door });
doc.Add(new Family { Name = "Window" });

foreach (var element in new ElementsProviderOfType(typeof(FamilySymbol)).Provide(doc))
    Console.WriteLine($"{element.Id}: {element.Name}");
