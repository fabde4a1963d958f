/*
 * Supplies Revit elements for a document, using a type fixed at construction for every request.
 */
using System;
using System.Collections.Generic;
using BrinoLor.Common.ValueProviders.Interfaces;
using BrinoLor.ElementUtils;
using Autodesk.Revit.DB;

namespace BrinoLor.BimCore.Services.ElementProviders;

public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
{
    private Type _type;

    public ElementsProviderOfType(Type type)
    {
        _type = type;
    }

    public List<Element> Provide(Document doc)
    {
         // This class keeps no result between calls, so each call asks the helper again for the
         // given document.
         return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
    }
}
