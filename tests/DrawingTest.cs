/*
 * Gives each xUnit test a fresh fixture. The constructor routes standard error into trace before
 * it opens Survey.dwg and a session, so anything the api writes there can be asserted. Dispose
 * puts the earlier writer back and quits AutoCAD. Subclasses call the api with hSession and check
 * the results on drawing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.Interop;
using PellaNex;
using Xunit;

// The stand-in AutoCAD is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PellaNex.Tests
{
    // Starts AutoCAD with the drawing Survey.dwg open, opens a session on it and collects what is traced.
    public abstract class DrawingTest : IDisposable
    {
        protected readonly AcadApplication acad = new AcadApplication();
        protected readonly AcadDocument drawing;
        protected readonly ISelvatroToCivil3DAPI api = new CSelvatroToCivil3DAPI();
        protected readonly int hSession;
        protected readonly StringWriter trace = new StringWriter();
        /// <summary>
        /// Captured when the fields are initialised, which happens before the constructor swaps in
        /// trace, so Dispose can restore it.
        /// </summary>
        private readonly TextWriter error = Console.Error;

        protected DrawingTest()
        {
            Console.SetError(trace);
            drawing = acad.Documents.Open("Survey.dwg");
            hSession = api.Session_Open("Survey.dwg");
        }

        public void Dispose()
        {
            Console.SetError(error);
            acad.Quit();
        }

        /// <summary>
        /// Unboxes each element as long, so an element of any other type throws
        /// InvalidCastException.
        /// </summary>
        protected static List<long> Ids(IEnumerator array)
        {
            List<long> ids = new List<long>();
            while (array.MoveNext())
                ids.Add((long)array.Current);
            return ids;
        }
    }
}
