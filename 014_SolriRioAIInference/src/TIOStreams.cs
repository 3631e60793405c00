namespace SolriRio.AI.Inference
{
    using System;
    using System.Collections.Generic;
    using SolriRio.Common;

    /// <summary>
    /// The engine's named I/O routers: (open) adds a stream under its logical name, printout, read
    /// and readline use it by that name, and (close) removes it. The table owns its streams and
    /// frees them when they are removed. Names are matched without regard to case.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.InferenceEngine")]
    public class TIOStreams : MarshalByRefObject, IDisposable
    {
        internal TInferenceEngine FEngine;
        internal Dictionary<string, TGTextStream> FStreams = new Dictionary<string, TGTextStream>(StringComparer.OrdinalIgnoreCase);

        public TIOStreams(TInferenceEngine AEngine)
        {
            FEngine = AEngine;
        }

        /// <summary>
        /// A stream already open under the same name is closed and replaced.
        /// </summary>
        public void Add(string Name, Borland.Vcl.TStream Stream)
        {
            Remove(Name);
            FStreams[Name] = (TGTextStream)Stream;
        }

        public bool ContainsKey(string Name, ref TGTextStream Stream)
        {
            return FStreams.TryGetValue(Name, out Stream);
        }

        public void Remove(string Name)
        {
            TGTextStream Stream;
            if (FStreams.TryGetValue(Name, out Stream))
            {
                FStreams.Remove(Name);
                Stream.Free();
            }
        }

        public void Clear()
        {
            foreach (var Name in new List<string>(FStreams.Keys))
                Remove(Name);
        }

        /// <summary>
        /// Takes over the other table's streams; the other table no longer holds them.
        /// </summary>
        public void Assign(TIOStreams Source)
        {
            Clear();
            if (Source == null)
                return;
            foreach (var Item in Source.FStreams)
                FStreams[Item.Key] = Item.Value;
            Source.FStreams.Clear();
        }

        public void Dispose()
        {
            Clear();
        }

        public void Free()
        {
            Dispose();
        }
    }
}
