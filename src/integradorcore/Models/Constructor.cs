/*
 * Mutable record with an integer Id, Name, Type, Position, a Required flag, an optional ParentId
 * and two description strings. The class itself neither checks nor links these values.
 */
using System;

namespace integradorcore.Models
{
    public class Constructor
    {

        public Constructor() { }

        public int Id { get; set; }

        public string Name { get; set; }
        public string Type { get; set; }
        public int Position { get; set; }
        public bool Required { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from every integer id, including 0.
        /// </summary>
        public int? ParentId { get; set; }
        public string Description { get; set; }
        public string SpecialDescription { get; set; }


    }
}
