namespace PellaNex
{
    /// <summary>
    /// Forwards drawing calls to the SelvatroToCivil3DPlugin COM object.
    /// </summary>
    public static class CSelvatroCivil3DExportWrapper
    {
        /// <summary>
        /// The ProgID for the SelvatroToCivil3DPlugin COM object.
        /// </summary>
        public const string ProgID = "SelvatroToCivil3DPlugin2019.CSelvatroToCivil3DImportExportPluginImpl2019";

        /// <summary>
        /// Creates a native Civil 3D point
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="point_name">Name of the point</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="description">Description</param>
        /// <param name="n">Northing of the point</param>
        /// <param name="e">Easting of the point</param>
        /// <param name="h">Height of the point</param>
        /// <returns>ID of the created point</returns>
        public static long AeccPoint_Create(int hSession, string point_name, string layer_name, string description, double n, double e, double h)
        {
            // The plugin's result comes back as an object and is unboxed with (long). That works
            // only if the boxed value is exactly a 64-bit integer; a boxed int or a null result
            // throws instead of converting. Arguments are passed by position, so their order here
            // must match the plugin method's parameter order.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "AeccPoint_Create",
                hSession,
                point_name,
                layer_name,
                description,
                n,
                e,
                h);
        }

        /// <summary>
        /// Creates a native Civil 3D point
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="point_name">Name of the point</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="description">Description</param>
        /// <param name="n">Northing of the point</param>
        /// <param name="e">Easting of the point</param>
        /// <param name="h">Height of the point</param>
        /// <param name="color">Color of the point</param>
        /// <param name="style">Style of the point</param>
        /// <returns>ID of the created point</returns>
        public static long AeccPoint_Create(int hSession, string point_name, string layer_name, string description, double n, double e, double h, int color, int style)
        {
            // This overload sends the same method name as the shorter one and differs only by the
            // two trailing arguments, so color and style must stay last and in this order.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "AeccPoint_Create",
                hSession,
                point_name,
                layer_name,
                description,
                n,
                e,
                h,
                color,
                style);
        }

        /// <summary>
        /// Set the color of native Civil 3D point.
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="id">Entity ID</param>
        /// <param name="color">Point color</param>
        public static void AeccPoint_SetColor(int hSession, long id, int color)
        {
            // No value is read back, so nothing here depends on what type the plugin returns for
            // this call.
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "AeccPoint_SetColor",
                hSession,
                id,
                color);
        }

        /// <summary>
        /// Set the style of a native Civil 3D point
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="id">Entity ID</param>
        /// <param name="style">Point style, valid values:
        /// 0 - OPENDOT
        /// 1 - PLUS
        /// 2 - SOLIDDOT
        /// </param>
        public static void AeccPoint_SetStyle(int hSession, long id, int style)
        {
            // style is forwarded without checking it against the documented values; anything
            // outside 0 to 2 reaches the plugin as given.
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "AeccPoint_SetStyle",
                hSession,
                id,
                style);
        }

        /// <summary>
        /// Creates a native Civil 3D point
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="n">Northing of the point</param>
        /// <param name="e">Easting of the point</param>
        /// <param name="h">Height of the point</param>
        /// <returns>The ID of the created point</returns>
        public static long Point_Create(int hSession, string layer_name, double n, double e, double h)
        {
            // Unlike AeccPoint_Create, this sends no point name or description and goes to a
            // different plugin method, so the two are not interchangeable overloads.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Point_Create",
                hSession,
                layer_name,
                n,
                e,
                h);
        }

        /// <summary>
        /// Creates a native Civil 3D polyline
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Polyline name</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="code_name">Code style name</param>
        /// <param name="use3d">Whether the polyline should be a Polyline3d</param>
        /// <param name="closed">Whether the polyline should be closed</param>
        /// <returns>ID of the created polyline</returns>
        public static long Polyline_Create(int hSession, string name, string layer_name, string code_name, bool use3d, bool closed)
        {
            // use3d and closed are boxed as bool and sent last, after the three strings.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Polyline_Create",
                hSession,
                name,
                layer_name,
                code_name,
                use3d,
                closed);
        }

        /// <summary>
        /// Creates a native Civil 3D polyline
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Polyline name</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="code_name">Code style name</param>
        /// <param name="color">Polyline color</param>
        /// <param name="style">Polyline linestyle</param>
        /// <param name="width">Polyline linewidth</param>
        /// <param name="use3d">Whether the polyline should be a Polyline3d</param>
        /// <param name="closed">Whether the polyline should be closed</param>
        /// <returns>ID of the created polyline</returns>
        public static long Polyline_Create(int hSession, string name, string layer_name, string code_name, int color, int style, int width, bool use3d, bool closed)
        {
            // Here color, style and width sit between code_name and the two flags, while the arc
            // and circle overloads put them last; each overload's order must match its own plugin
            // signature.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Polyline_Create",
                hSession,
                name,
                layer_name,
                code_name,
                color,
                style,
                width,
                use3d,
                closed);
        }

        /// <summary>
        /// Adds a point to a native Civil 3D polyline (2D or 3D)
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="id">ID of the entity to add the point to</param>
        /// <param name="n">Northing of the point</param>
        /// <param name="e">Easting of the point</param>
        /// <param name="h">Height of the point</param>
        /// <param name="bulge">Bulge ratio of the point</param>
        public static long Polyline_AddPoint(int hSession, long id, double n, double e, double h, double bulge)
        {
            // The result is unboxed to long even though the summary documents no return value, so
            // the plugin must hand back a 64-bit integer here too.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Polyline_AddPoint",
                hSession,
                id,
                n,
                e,
                h,
                bulge);
        }

        /// <summary>
        /// Set the color of a native Civil 3D polyline
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="id">ID of the polyline</param>
        /// <param name="color">Color of the polyline</param>
        public static void Polyline_SetColor(int hSession, long id, int color)
        {
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Polyline_SetColor",
                hSession,
                id,
                color);
        }

        /// <summary>
        /// Set the linestyle of a native Civil 3D polyline
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="id">ID of the polyline</param>
        /// <param name="style">Linestyle of the polyline</param>
        public static void Polyline_SetStyle(int hSession, long id, int style)
        {
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Polyline_SetStyle",
                hSession,
                id,
                style);
        }

        /// <summary>
        /// Set the linewidth of a native Civil 3D polyline
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="id">ID of the polyline</param>
        /// <param name="width">Linewidth of the polyline</param>
        public static void Polyline_SetWidth(int hSession, long id, int width)
        {
            // width is an int, so a fractional linewidth cannot be passed through this call.
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Polyline_SetWidth",
                hSession,
                id,
                width);
        }

        /// <summary>
        /// Create an Arc (or a circle from 0 to 360)
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the entity</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="code_name">Code style name</param>
        /// <param name="n">Northing of the Arc center</param>
        /// <param name="e">Easting of the Arc center</param>
        /// <param name="h">Height of the Arc center</param>
        /// <param name="radius">Radius of the Arc center</param>
        /// <param name="startAngle">Start angle of the Arc in radians</param>
        /// <param name="endAngle">End angle of the Arc in radians</param>
        /// <returns>ID of the created Arc</returns>
        public static long Arc_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, double radius, double startAngle, double endAngle)
        {
            // startAngle and endAngle are in radians, so a full circle spans 0 to 2π, about
            // 6.2832.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Arc_Create",
                hSession,
                name,
                layer_name,
                code_name,
                n,
                e,
                h,
                radius,
                startAngle,
                endAngle);
        }

        /// <summary>
        /// Create an Arc (or a circle from 0 to 360)
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the entity</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="code_name">Code style name</param>
        /// <param name="n">Northing of the Arc center</param>
        /// <param name="e">Easting of the Arc center</param>
        /// <param name="h">Height of the Arc center</param>
        /// <param name="radius">Radius of the Arc center</param>
        /// <param name="startAngle">Start angle of the Arc in radians</param>
        /// <param name="endAngle">End angle of the Arc in radians</param>
        /// <param name="color">Color of the entity</param>
        /// <param name="style">Linestyle of the entity</param>
        /// <param name="width">Linewidth of the entity</param>
        /// <returns>ID of the created Arc</returns>
        public static long Arc_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, double radius, double startAngle, double endAngle, int color, int style, int width)
        {
            // The three style values follow endAngle; moving them ahead of the geometry would
            // shift every later positional argument.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Arc_Create",
                hSession,
                name,
                layer_name,
                code_name,
                n,
                e,
                h,
                radius,
                startAngle,
                endAngle,
                color,
                style,
                width);
        }

        /// <summary>
        /// Creates a native Civil 3D circle
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Circle name</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="code_name">Code style name</param>
        /// <param name="n">Northing of the circle center</param>
        /// <param name="e">Easting of the circle center</param>
        /// <param name="h">Height of the circle center</param>
        /// <param name="radius">Circle radius</param>
        /// <returns>ID of the created circle</returns>
        public static long Circle_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, double radius)
        {
            // radius is the last argument and there are no angle arguments, unlike Arc_Create.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Circle_Create",
                hSession,
                name,
                layer_name,
                code_name,
                n,
                e,
                h,
                radius);
        }

        /// <summary>
        /// Creates a native Civil 3D circle
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Circle name</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="code_name">Code style name</param>
        /// <param name="n">Northing of the circle center</param>
        /// <param name="e">Easting of the circle center</param>
        /// <param name="h">Height of the circle center</param>
        /// <param name="radius">Circle radius</param>
        /// <param name="color">Circle color</param>
        /// <param name="style">Circle linestyle</param>
        /// <param name="width">Circle linewidth</param>
        /// <returns>ID of the created circle</returns>
        public static long Circle_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h, double radius, int color, int style, int width)
        {
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Circle_Create",
                hSession,
                name,
                layer_name,
                code_name,
                n,
                e,
                h,
                radius,
                color,
                style,
                width);
        }

        /// <summary>
        /// Creates a layer in the current drawing
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the layer</param>
        /// <returns>ID of the created layer</returns>
        public static long Layer_Create(int hSession, string name)
        {
            // The layer ID is unboxed to long in the same way as the entity IDs.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Layer_Create",
                hSession,
                name);
        }

        /// <summary>
        /// Creates a layer in the current drawing
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the layer</param>
        /// <param name="color">Layer color</param>
        /// <param name="line_style">Layer linestyle</param>
        /// <param name="line_width">Layer line width</param>
        /// <param name="point_symbol">Layer point symbol</param>
        /// <param name="area_fill_style">Layer area fill style</param>
        /// <param name="area_transparency">Layer area transparency</param>
        /// <returns>ID of the created layer</returns>
        public static long Layer_Create(int hSession, string name, int color, int line_style, int line_width, int point_symbol, int area_fill_style, int area_transparency)
        {
            // The six style values are all int, so swapping any two of them still compiles but
            // sends each value to the wrong plugin parameter.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Layer_Create",
                hSession,
                name,
                color,
                line_style,
                line_width,
                point_symbol,
                area_fill_style,
                area_transparency);
        }

        /// <summary>
        /// Creates a native Civil 3D surface.
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">The name of the surface.</param>
        /// <param name="layer_name">The layer name.</param>
        /// <returns>ID of the created surface.</returns>
        public static long Surface_Create(int hSession, string name, string layer_name)
        {
            // The returned ID is the id that Surface_AddVertices and Surface_AddBreakline take.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Surface_Create",
                hSession,
                name,
                layer_name);
        }

        /// <summary>
        /// Adds vertices to a native Civil 3D surface.
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="id">Entity ID.</param>
        /// <param name="vertices">The vertex coordinates.</param>
        public static void Surface_AddVertices(int hSession, long id, double[] vertices)
        {
            // A double[] cannot convert to object[], so the whole array travels as one argument
            // next to hSession and id. Its length and contents are not checked here.
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Surface_AddVertices",
                hSession,
                id,
                vertices);
        }

        /// <summary>
        /// Adds a breakline to a native Civil 3D surface.
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="id">Entity ID.</param>
        /// <param name="coords">Breakline coordinates of the breakline to add</param>
        /// <param name="type">Breakline type. Valid values:
        /// 0 - Standard: indicates that the breakline should be used 
        /// for interpolating the surface               
        /// 1 - Proximity: indicates that the breakline should only define 
        /// the constraints of the surface during triangulation                  
        /// 2 - Wall: specifies that the breakline defines a 
        /// vertical wall along the surface boundary and 
        /// contours must not extend into the wall area.
        /// </param>
        public static void Surface_AddBreakline(int hSession, long id, double[] coords, int type)
        {
            // type is forwarded without checking it is 0, 1 or 2.
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Surface_AddBreakline",
                hSession,
                id,
                coords,
                type);
        }

        /// <summary>
        /// Creates a native Civil 3D PolyFaceMesh.
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="layer_name">Name of the layer</param>
        /// <returns>ID of the created Mesh</returns>
        public static long PolyFaceMesh_Create(int hSession, string layer_name)
        {
            // The returned ID is the mesh_id that the PolyFaceMesh vertex and triangle calls take.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "PolyFaceMesh_Create",
                hSession,
                layer_name);
        }

        /// <summary>
        /// Adds a vertex to a native Civil 3D PolyFaceMesh
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="mesh_id">The entity ID of the native PolyFaceMesh</param>
        /// <param name="n">Northing of the vertex</param>
        /// <param name="e">Easting of the vertex</param>
        /// <param name="h">Height of the vertex</param>
        public static long PolyFaceMesh_AddVertex(int hSession, long mesh_id, double n, double e, double h)
        {
            // The result is unboxed to long even though the summary documents no return value.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "PolyFaceMesh_AddVertex",
                hSession,
                mesh_id,
                n,
                e,
                h);
        }

        /// <summary>
        /// Adds vertices to a native Civil 3D PolyFaceMesh
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="mesh_id">The entity ID of the native PolyFaceMesh</param>
        /// <param name="vertices">Coordinates of the vertices to add</param>
        public static void PolyFaceMesh_AddVertices(int hSession, long mesh_id, double[] vertices)
        {
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "PolyFaceMesh_AddVertices",
                hSession,
                mesh_id,
                vertices);
        }

        /// <summary>
        /// Adds a triangle to a native Civil 3D PolyFaceMesh
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="mesh_id">The entity ID of the native PolyFaceMesh</param>
        /// <param name="v0">The vertex ID of the first point</param>
        /// <param name="v1">The vertex ID of the second point</param>
        /// <param name="v2">The vertex ID of the third point</param>
        /// <param name="v3">The vertex ID of the fourth point</param>
        public static long PolyFaceMesh_AddTriangle(int hSession, long mesh_id, short v0, short v1, short v2, short v3)
        {
            // Vertex IDs are short, so only -32768 to 32767 can be sent. A caller holding an int
            // ID of 40000 would get -25536 from an unchecked cast to short.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "PolyFaceMesh_AddTriangle",
                hSession,
                mesh_id,
                v0,
                v1,
                v2,
                v3);
        }

        /// <summary>
        /// Adds triangles to a native Civil 3D PolyFaceMesh
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="mesh_id">The entity ID of the native PolyFaceMesh</param>
        /// <param name="triangles">The triangles to add</param>
        public static void PolyFaceMesh_AddTriangles(int hSession, long mesh_id, short[] triangles)
        {
            // The short[] travels as one argument, like the vertex array, and each element has the
            // same short range as the single-triangle call.
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "PolyFaceMesh_AddTriangles",
                hSession,
                mesh_id,
                triangles);
        }

        /// <summary>
        /// Creates a native Civil 3D alignment
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <returns>Always returns virtual entity 0</returns>
        public static long Alignment_Create(int hSession, string name, string layer_name)
        {
            return 0;
        }

        /// <summary>
        /// Creates a native Civil 3D corridor
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <returns>Always returns virtual entity 0</returns>
        public static long Corridor_Create(int hSession, string name, string layer_name)
        {
            return 0;
        }

        /// <summary>
        /// Creates a Selvatro Civil 3D point block
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Point name</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="n">Northing of the point</param>
        /// <param name="e">Easting of the point</param>
        /// <param name="h">Height of the point</param>
        /// <returns>ID of the point block</returns>
        public static long TopsurvPointBlock_Create(int hSession, string name, string layer_name, double n, double e, double h)
        {
            // No code_name is taken here, unlike CarlsonPointBlock_Create.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "TopsurvPointBlock_Create",
                hSession,
                name,
                layer_name,
                n,
                e,
                h);
        }

        /// <summary>
        /// Creates a Carlson PNEZD point block
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the point</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="code_name">Code style name</param>
        /// <param name="n">Northing of the point</param>
        /// <param name="e">Easting of the point</param>
        /// <param name="h">Height of the point</param>
        /// <param name="elevation_string">The elevation in a string format. Required for the code style dictionary attributes</param>
        /// <param name="code_record">The point description string (after elevation). Required for the code style dictionary attributes</param>
        /// <returns>ID of the point block</returns>
        public static long CarlsonPointBlock_Create(int hSession, string name, string layer_name, string code_name, double n, double e, double h,
            string elevation_string, string code_record)
        {
            // Nothing here derives elevation_string from h; both are forwarded exactly as given.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "CarlsonPointBlock_Create",
                hSession,
                name,
                layer_name,
                code_name,
                n,
                e,
                h,
                elevation_string,
                code_record);
        }

        /// <summary>
        /// Creates CarlsonPNEZD code style blocks in the DB file (without adding them to the drawing)
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        public static void CarlsonPointBlock_CreateDefinitions(int hSession)
        {
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "CarlsonPointBlock_CreateDefinitions",
                hSession);
        }

        /// <summary>
        /// Creates an attribute definition object
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="hBlock">The block ID to add it to</param>
        public static long Attributes_CreateAttributeDefinition(
            int hSession,
            long hBlock,
            string attr_name,
            string tag_name,
            string attr_value,
            double n,
            double e,
            double h,
            string layer_name,
            int nAttr,
            bool bVisible)
        {
            // n, e and h are three doubles and attr_name, tag_name and attr_value are three
            // strings, so reordering within either group compiles unnoticed.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Attributes_CreateAttributeDefinition",
                hSession,
                hBlock,
                attr_name,
                tag_name,
                attr_value,
                n,
                e,
                h,
                layer_name,
                nAttr,
                bVisible);
        }

        /// <summary>
        /// Creates an attribute
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        public static long Attributes_CreateAttribute(
            int hSession,
            long hBlockReference,
            long hAttributeDefinition,
            string attr_tag,
            string attr_value,
            double n,
            double e,
            double h)
        {
            // hBlockReference comes before hAttributeDefinition; both are long, so swapping them
            // compiles but sends each ID to the other parameter.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Attributes_CreateAttribute",
                hSession,
                hBlockReference,
                hAttributeDefinition,
                attr_tag,
                attr_value,
                n,
                e,
                h);
        }

        /// <summary>
        /// Creates a point symbol type if it doesn't already exist and inserts a block reference
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the point</param>
        /// <param name="code_name">Code style name of the point</param>
        /// <param name="n">Northing of the point</param>
        /// <param name="e">Easting of the point</param>
        /// <param name="h">Height of the point</param>
        /// <param name="symbol_color">ACI color of the symbol</param>
        /// <param name="symbol_type">0=DOT, 1=PLUS, 2=SQUARE, 3=X</param>
        /// <returns>An ID of the block (point symbol) reference created</returns>
        public static long PointSymbol_Create(int hSession, string name, string code_name, double n, double e, double h, int symbol_color, int symbol_type)
        {
            // symbol_type is forwarded without checking it is 0 to 3.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "PointSymbol_Create",
                hSession,
                name,
                code_name,
                n,
                e,
                h,
                symbol_color,
                symbol_type);
        }

        /// <summary>
        /// Create the standard point symbol block definitions if they don't already exist
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        public static void PointSymbol_CreateDefinitions(int hSession)
        {
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "PointSymbol_CreateDefinitions",
                hSession);
        }

        /// <summary>
        /// Creates the standard Point Style definitions
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        public static void PointStyle_CreateDefinitions(int hSession)
        {
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "PointStyle_CreateDefinitions",
                hSession);
        }

        /// <summary>
        /// Creates a Topsurv style polyline
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the polyline</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="n">Northing of the point</param>
        /// <param name="e">Easting of the point</param>
        /// <param name="h">Height of the point</param>
        /// <param name="use3d">Whether it should be a Polyline3d</param>
        /// <param name="closed">Whether it should be closed</param>
        /// <param name="hLine">Id of the created polyline</param>
        /// <returns>ID of the block</returns>
        public static long TopsurvPolylineBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, bool use3d, bool closed, out long hLine)
        {
            // An out parameter cannot be read before it is assigned, so hLine is set first. This
            // also boxes a long 0 into the last slot, so the unbox after the call succeeds and
            // yields 0 if the call leaves that slot untouched.
            hLine = 0;
            // The array is passed as the argument list itself rather than as separate values, so
            // the slot holding hLine can be read after the call; hLine must stay the last element.
            object[] objects = new object[9] { hSession, name, layer_name, n, e, h, use3d, closed, hLine };
            long id = (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "TopsurvPolylineBlock_Create",
                objects);
            // The polyline ID is taken from the last slot, so the call has to write its
            // by-reference result back into this array. The unbox throws if that slot then holds
            // anything other than a long.
            hLine = (long)objects[objects.Length - 1];
            return id;
        }

        /// <summary>
        /// Creates a Topsurv style polyline
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the polyline</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="n">Northing of the point</param>
        /// <param name="e">Easting of the point</param>
        /// <param name="h">Height of the point</param>
        /// <param name="color">ACI color</param>
        /// <param name="style">The Civil 3D linestyle</param>
        /// <param name="width">The linewidth</param>
        /// <param name="use3d">Whether it should be a Polyline3d</param>
        /// <param name="closed">Whether it should be closed</param>
        /// <param name="hLine">Id of the created polyline</param>
        /// <returns>ID of the block</returns>
        public static long TopsurvPolylineBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, int color, int style, int width, bool use3d, bool closed, out long hLine)
        {
            hLine = 0;
            // The array size 12 must equal the initializer count, which the compiler enforces;
            // hLine stays last after the added color, style and width.
            object[] objects = new object[12] { hSession, name, layer_name, n, e, h, color, style, width, use3d, closed, hLine };
            long id = (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "TopsurvPolylineBlock_Create",
                objects);
            // As in the shorter overload, hLine is read from the last slot written back by the
            // call.
            hLine = (long)objects[objects.Length - 1];
            return id;
        }

        /// <summary>
        /// Creates a Topsurv style arc
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the polyline</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="n">Northing of the center</param>
        /// <param name="e">Easting of the center</param>
        /// <param name="h">Height of the center</param>
        /// <param name="radius">Radius of the arc</param>
        /// <param name="startAngle">Start angle of the arc (in radians)</param>
        /// <param name="endAngle">End angle of the Arc in radians</param>
        /// <param name="color">ACI color</param>
        /// <param name="style">The Civil 3D linestyle</param>
        /// <param name="width">The linewidth</param>
        /// <param name="hLine">Id of the created polyline</param>
        /// <returns>ID of the block</returns>
        public static long TopsurvArcBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, double radius, double startAngle, double endAngle, int color, int style, int width, out long hLine)
        {
            hLine = 0;
            // Thirteen slots, with hLine last after the three style values.
            object[] objects = new object[13] { hSession, name, layer_name, n, e, h, radius, startAngle, endAngle, color, style, width, hLine };
            long id = (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "TopsurvArcBlock_Create",
                objects);
            // hLine comes back through the last slot of the argument array.
            hLine = (long)objects[objects.Length - 1];
            return id;
        }

        /// <summary>
        /// Creates a Topsurv style circle
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Name of the polyline</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="n">Northing of the center</param>
        /// <param name="e">Easting of the center</param>
        /// <param name="h">Height of the center</param>
        /// <param name="radius">Radius of the circle</param>
        /// <param name="color">ACI color</param>
        /// <param name="style">The Civil 3D linestyle</param>
        /// <param name="width">The linewidth</param>
        /// <param name="hLine">Id of the created polyline</param>
        /// <returns>ID of the block</returns>
        public static long TopsurvCircleBlock_Create(int hSession, string name, string layer_name, double n, double e, double h, double radius, int color, int style, int width, out long hLine)
        {
            hLine = 0;
            // Eleven slots, with hLine last after the three style values.
            object[] objects = new object[11] { hSession, name, layer_name, n, e, h, radius, color, style, width, hLine };
            long id = (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "TopsurvCircleBlock_Create",
                objects);
            // hLine comes back through the last slot of the argument array.
            hLine = (long)objects[objects.Length - 1];
            return id;
        }

        /// <summary>
        /// Writes the given string used for a text read from DC
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="layer_name">Layer name</param>
        /// <param name="text">Text to write</param>
        /// <param name="n">Northing of the center</param>
        /// <param name="e">Easting of the center</param>
        /// <param name="h">Height of the center</param>
        /// <param name="nPos">Position: LeftTop = 1 Middle = 2 Bottom = 3</param>
        /// <param name="color">ACI color</param>
        /// <returns>ID of the created text</returns>
        public static long Text_Write(int hSession, string layer_name, string text, double n, double e, double h, int nPos, int color)
        {
            // nPos is forwarded without checking it is 1, 2 or 3.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Text_Write",
                hSession,
                layer_name,
                text,
                n,
                e,
                h,
                nPos,
                color);
        }

        /// <summary>
        /// Writes the given string used an InfoText
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="name">Point name string</param>
        /// <param name="elevation">Elevation string</param>
        /// <param name="codestyle">Codestyle string</param>
        /// <param name="attributes">Attributes string</param>
        /// <param name="n">Northing</param>
        /// <param name="e">Easting</param>
        /// <param name="h">Height</param>
        public static void Text_WriteInfoText(int hSession, string name, string elevation, string codestyle, string attributes,
            double n, double e, double h)
        {
            // No value is read back, so no ID is available for the written info text.
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Text_WriteInfoText",
                hSession,
                name,
                elevation,
                codestyle,
                attributes,
                n,
                e,
                h);
        }

        /// <summary>
        /// Exports the drawing's points to a LandXML file
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="sFileName">Path of the LandXML file to write</param>
        public static void Exchange_ExportLandXML(int hSession, string sFileName)
        {
            // The path is passed as given; it is not checked or resolved here.
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Exchange_ExportLandXML",
                hSession,
                sFileName);
        }

        /// <summary>
        /// Imports the points of a LandXML file into the drawing
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="sFileName">Path of the LandXML file to read</param>
        public static void Exchange_ImportLandXML(int hSession, string sFileName)
        {
            // The path is passed as given; it is not checked for existence here.
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Exchange_ImportLandXML",
                hSession,
                sFileName);
        }

        /// <summary>
        /// Gets the Block Table Record associated with a given block reference 
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        /// <param name="hBlockReference">Handle of the block reference</param>
        /// <returns>Block ID</returns>
        public static long Utility_GetBlockIdFromBlockReference(int hSession, long hBlockReference)
        {
            // The block ID is unboxed to long like the entity IDs.
            return (long)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Utility_GetBlockIdFromBlockReference",
                hSession,
                hBlockReference);
        }

        /// <summary>
        /// Regenerate the drawing
        /// </summary>
        /// <param name="hSession">Handle of the CivilDB session</param>
        public static void Utility_Regen(int hSession)
        {
            Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Utility_Regen",
                hSession);
        }

        /// <summary>
        /// Gets the ByLayer flag from the plugin.
        /// </summary>
        public static int Utility_GetByLayerFlag32()
        {
            // No session handle is passed with this call. The result is unboxed with (int), which
            // needs a boxed 32-bit int; a boxed long would throw.
            return (int)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Utility_GetByLayerFlag32");
        }

        /// <summary>
        /// Gets the ByCode flag from the plugin.
        /// </summary>
        public static int Utility_GetByCodeFlag32()
        {
            // Same unboxing rule as the ByLayer flag: the plugin must return a 32-bit int.
            return (int)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Utility_GetByCodeFlag32");
        }

        /// <summary>
        /// Gets the mask flag from the plugin.
        /// </summary>
        public static int Utility_GetByMask32()
        {
            // Same unboxing rule as the other flags: the plugin must return a 32-bit int.
            return (int)Wrapper.WrapperMethodCall<SelvatroToCivil3DPlugin.ISelvatroToCivil3DImportExportPlugin>(
                ProgID,
                "Utility_GetByMask32");
        }
    }
}
