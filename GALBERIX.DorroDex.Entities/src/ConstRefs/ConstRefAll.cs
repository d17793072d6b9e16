using System;

namespace GALBERIX.DorroDex.Entities.ConstRefs 
{
    /// <summary>
    /// Класс для создания объектов со служебными записями
    /// </summary>
    public class Ref
    {
        /// <summary>
        /// Immutable id and text pair; the id may be null.
        /// </summary>
        private readonly int? _id;
        private readonly string _value;

        public int? Id { get { return _id; } }
        public string Value { get { return _value; } }

        public Ref(int? id, string value)
        {
            _id = id;
            _value = value;
        }
    }

    /// <summary>
    /// Класс для создания объектов со служебными записями
    /// </summary>
    public class ByteRef
    {
        /// <summary>
        /// Same pair with a byte id, which cannot be null.
        /// </summary>
        private readonly byte _id;
        private readonly string _value;

        public byte Id { get { return _id; } }
        public string Value { get { return _value; } }

        public ByteRef(byte id, string value)
        {
            _id = id;
            _value = value;
        }
    }

    /// <summary>
    /// Класс для создания объектов со служебными записями
    /// </summary>
    public class GuidRef
    {
        /// <summary>
        /// Same pair with a nullable Guid id.
        /// </summary>
        private readonly Guid? _id;
        private readonly string _value;

        public Guid? Id { get { return _id; } }
        public string Value { get { return _value; } }

        public GuidRef(Guid? id, string value)
        {
            _id = id;
            _value = value;
        }
    }
}
