/*
 * Symbols wraps a list of Symbol entries serialized under the JSON name Symbols. Symbol carries an
 * ID, link name, type, description, size, resize and rotate flags, and an object type.
 */
using System;
using System.Collections.Generic;

namespace Omnia.WebApi.Models 
{
    public class Symbols
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "Symbols")]
        public List<Symbol> _symbols { get; set; }

        public void Add(Symbol symbol)
        {
            _symbols.Add(symbol);
        }

        public Symbols()
        {
            // The list is created here so that Add works on a new instance.
            _symbols = new List<Symbol>();
        }
    }

    public class Symbol
    {
        public Symbol()
        {

        }

        public Int32 SymbolId { get; set; }
        public String LinkName { get; set; }
        public String SymbolType { get; set; }
        public String Description { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }
        public bool Resizable { get; set; }
        public bool CanRotate { get; set; }
        public int ObjectTypeID { get; set; }
        public string ObjectDescription { get; set; }
    }
}
