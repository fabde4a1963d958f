/*
 * Holds a mutable record of one Revit element's placement: its id, insertion point, host element,
 * facing and hand orientation vectors and a rotation value. Values come in through either
 * constructor and can be replaced later through the matching read-write properties; nothing is
 * validated or derived.
 */
using Autodesk.Revit.DB;

namespace BrinoLor.Revit.Extentions.Forms {
    public class SelectedElementsInfo {
        private Autodesk.Revit.DB.ElementId _id;
        private Autodesk.Revit.DB.XYZ _insertionPoint;
        /// <summary>
        /// Stored exactly as passed, so it is null whenever the caller supplies no host.
        /// </summary>
        private Autodesk.Revit.DB.Element _host;
        private Autodesk.Revit.DB.XYZ _facingOrientation;
        private Autodesk.Revit.DB.XYZ _handOrientation;
        private double _rotation;
        public Autodesk.Revit.DB.XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }
        public Autodesk.Revit.DB.XYZ FacingOrientation {
            get
            {
                    return _facingOrientation;}
            set
            {
                _facingOrientation = value;
            }
        }
        public double Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
            }
        }
        public Autodesk.Revit.DB.Element Host
        {
            get
            {
                return _host;
            }

            set
            {
                _host = value;
            }
        }

        /// <summary>
        /// Leaves facing and hand orientation null and rotation at 0, so readers must set or check
        /// those properties after this constructor.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Autodesk.Revit.DB.Element host) {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        /// <summary>
        /// Stores the facing vector and rotation exactly as given, with no unit conversion or
        /// normalisation.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Autodesk.Revit.DB.Element host, XYZ facing, double rotation, XYZ handOrientation) {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;


        }

        public XYZ InsertionPoint {
            get {
                return _insertionPoint;
            }
            set {
                _insertionPoint = value;
            }
        }

        public ElementId Id {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }

    }
}
