/*
 * Bundles a category id, a type id, an optional family id and a preview bitmap into one mutable
 * record; the constructors fill the fields and every value can be replaced later through its
 * property.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit;
using Autodesk.Revit.UI;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows;
using System.Security;
using System.Security.Permissions;
using System.Windows.Media;

namespace BrinoLor.Revit.Extentions.Common.Controls
{
    public class TreeNodeTagInfo
    {
        Autodesk.Revit.DB.ElementId _categoryId;
        System.Drawing.Bitmap _previewImage;
        Autodesk.Revit.DB.ElementId _typeId;
        Autodesk.Revit.DB.ElementId _familyId;
        /// <summary>
        /// Neither constructor sets this flag, so it starts false until a caller assigns it.
        /// </summary>
        public bool NoImage { get; set; }

        /// <summary>
        /// Leaves the family id null, since ElementId is a reference type and no value is assigned
        /// here.
        /// </summary>
        public TreeNodeTagInfo(Autodesk.Revit.DB.ElementId catId, Autodesk.Revit.DB.ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _previewImage = image;
        }

        public TreeNodeTagInfo(Autodesk.Revit.DB.ElementId catId, Autodesk.Revit.DB.ElementId famId, Autodesk.Revit.DB.ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _familyId = famId;
            _previewImage = image;
        }

        public Autodesk.Revit.DB.ElementId TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// Null when the three-argument constructor was used and nothing has assigned it since.
        /// </summary>
        public Autodesk.Revit.DB.ElementId FamilyId
        {
            get { return _familyId; }
            set { _familyId = value; }
        }

        /// <summary>
        /// Holds the caller's Bitmap instance itself, so disposing it elsewhere affects this
        /// record.
        /// </summary>
        public Bitmap PreviewImage
        {
            get { return _previewImage; }
            set { _previewImage = value; }
        }

        public Autodesk.Revit.DB.ElementId CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }
    }
}
