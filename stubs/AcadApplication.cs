// Stand-in for AutoCAD Civil 3D 2019 and its COM interop (Autodesk.AutoCAD.Interop):
// a running AutoCAD that holds open drawings in memory and hands out the Selvatro plugin objects.
// It reads and writes no drawing file and shows no window.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Interop.Common;
using SelvatroToCivil3DIEPlugin;

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum AcWindowState
    {
        acNorm = 1,
        acMin = 2,
        acMax = 3
    }

    // One entity class serves every kind of object in the drawing; EntityName tells the kind.
    // Coordinates are AutoCAD points {x = easting, y = northing, z = height}, a polyline's with its bulge as a fourth value.
    public class AcadEntity
    {
        public long ObjectID;
        public string EntityName;
        public string Name = string.Empty;
        public string Layer = "0";
        public string TextString = string.Empty;
        public string TagString = string.Empty;
        public int Color = 256;
        public int Style;
        public int Width;
        public int PointSymbol;
        public int FillStyle;
        public int Transparency;
        public bool Hidden;
        public bool Is3D;
        public bool Closed;
        public double Radius;
        public double StartAngle;
        public double EndAngle;
        public double Height;
        public long OwnerID;
        public long DefinitionID;
        public List<double[]> Coordinates = new List<double[]>();
        public List<short[]> Faces = new List<short[]>();
    }

    public class AcadModelSpace
    {
        private readonly AcadDocument document;

        public AcadModelSpace(AcadDocument document)
        {
            this.document = document;
        }

        public AcadEntity AddLine(double[] StartPoint, double[] EndPoint)
        {
            AcadEntity line = document.AddObject("AcDbLine");
            line.Coordinates.Add(StartPoint);
            line.Coordinates.Add(EndPoint);
            return line;
        }

        public AcadEntity Add3DFace(double[] Point1, double[] Point2, double[] Point3, double[] Point4)
        {
            AcadEntity face = document.AddObject("AcDbFace");
            face.Coordinates.AddRange(new double[][] { Point1, Point2, Point3, Point4 });
            return face;
        }
    }
}

namespace Autodesk.AutoCAD.Interop
{
    public class AcadDocument
    {
        public readonly string Name;
        public readonly AcadModelSpace ModelSpace;
        public readonly List<AcadEntity> Objects = new List<AcadEntity>();
        public int Regenerations;
        private readonly Dictionary<string, object> variables = new Dictionary<string, object> { { "LUNITS", 2 }, { "AUNITS", 0 }, { "TEXTSIZE", 0.2 } };
        private long lastObjectID;

        public AcadDocument(string name)
        {
            Name = name;
            ModelSpace = new AcadModelSpace(this);
            AddObject("AcDbLayerTableRecord").Name = "0";
        }

        public AcadEntity AddObject(string entity_name)
        {
            AcadEntity entity = new AcadEntity { ObjectID = ++lastObjectID, EntityName = entity_name };
            Objects.Add(entity);
            return entity;
        }

        public AcadEntity ObjectIdToObject(long ObjectID)
        {
            AcadEntity entity = Objects.Find(o => o.ObjectID == ObjectID);
            if (null == entity)
                throw new ArgumentException("No object with id " + ObjectID + " in " + Name);
            return entity;
        }

        public object GetVariable(string Name)
        {
            return variables[Name];
        }

        public void SetVariable(string Name, object Value)
        {
            variables[Name] = Value;
        }
    }

    public class AcadDocuments
    {
        private readonly List<AcadDocument> documents = new List<AcadDocument>();

        public int Count
        {
            get { return documents.Count; }
        }

        public AcadDocument Item(int Index)
        {
            return documents[Index];
        }

        public AcadDocument Open(string Name)
        {
            AcadDocument document = new AcadDocument(Name);
            documents.Add(document);
            return document;
        }
    }

    public class AcadApplication
    {
        private static readonly Dictionary<string, Type> registered = new Dictionary<string, Type>
        {
            { "SelvatroToCivil3DPlugin2019.CSelvatroToCivil3dConnectSessionImpl2019", typeof(CSelvatroToCivil3dConnectSessionImpl2019) },
            { "SelvatroToCivil3DPlugin2019.CSelvatroToCivil3DSettingsImpl2019", typeof(CSelvatroToCivil3DSettingsImpl2019) },
            { "SelvatroToCivil3DPlugin2019.CSelvatroToCivil3DImportExportPluginImpl2019", typeof(CSelvatroToCivil3DImportExportPluginImpl2019) }
        };
        private static Int64 lastHWND = 0x10000;

        internal static AcadApplication Running;

        public readonly AcadDocuments Documents = new AcadDocuments();
        /// <summary>
        /// A made-up number from a counter, unlike AutoCAD's HWND, which is the main window's real
        /// handle.
        /// </summary>
        public readonly Int64 HWND = ++lastHWND;
        public bool Visible;
        public AcWindowState WindowState = AcWindowState.acNorm;
        public bool ZoomedExtents;

        public AcadApplication()
        {
            Running = this;
        }

        public AcadDocument ActiveDocument
        {
            get { return Documents.Count > 0 ? Documents.Item(Documents.Count - 1) : null; }
        }

        /// <summary>
        /// Only the three ProgIDs in the table resolve here, unlike AutoCAD, which loads any
        /// registered COM class by its ProgID.
        /// </summary>
        public object GetInterfaceObject(string ProgID)
        {
            Type type;
            if (!registered.TryGetValue(ProgID, out type))
                throw new COMException("Problem in loading application " + ProgID);
            return Activator.CreateInstance(type);
        }

        /// <summary>
        /// Only sets a flag, unlike AutoCAD, which zooms the view to the drawing extents.
        /// </summary>
        public void ZoomExtents()
        {
            ZoomedExtents = true;
        }

        /// <summary>
        /// Only clears Running when it holds this instance; AutoCAD's Quit closes the application.
        /// </summary>
        public void Quit()
        {
            if (Running == this)
                Running = null;
        }
    }
}
