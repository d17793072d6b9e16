/*
 * Replaces each operation's serializer behavior on an endpoint with one that adds the contract's
 * [ServiceKnownType] types to every serializer it builds. Apply gathers those types once from the
 * contract type, inherited attributes included, and gives every operation a behavior over that
 * same list. Both CreateSerializer overloads go through Join, which puts the contract types first
 * and appends any types passed in for the call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;

namespace GALBERIX.DorroDex.Entities
{
    /// <summary>
    /// Сериализатор операций, знающий типы из [ServiceKnownType] контракта: Mono не передает их
    /// сериализатору синхронных операций, и без этого не проходят параметры-наследники
    /// (Directory, ICondition) и списки справочников.
    /// </summary>
    public class KnownTypesBehavior : DataContractSerializerOperationBehavior
    {
        /// <summary>
        /// One list instance, held by reference, shared by every operation that Apply sets up on an
        /// endpoint.
        /// </summary>
        private readonly List<Type> _knownTypes;

        public KnownTypesBehavior(OperationDescription operation, List<Type> knownTypes)
            : base(operation)
        {
            _knownTypes = knownTypes;
            MaxItemsInObjectGraph = int.MaxValue;
        }

        /// <summary>
        /// Ставит поведение на все операции точки (до открытия хоста или канала)
        /// </summary>
        public static void Apply(ServiceEndpoint endpoint)
        {
            var types = new List<Type>();
            foreach (ServiceKnownTypeAttribute a in endpoint.Contract.ContractType.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), true))
                types.Add(a.Type);
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                // Removing the stock behavior first leaves this one as the operation's only
                // data-contract serializer behavior.
                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                operation.Behaviors.Add(new KnownTypesBehavior(operation, types));
            }
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            return base.CreateSerializer(type, name, ns, Join(knownTypes));
        }

        public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
        {
            return base.CreateSerializer(type, name, ns, Join(knownTypes));
        }

        private IList<Type> Join(IList<Type> knownTypes)
        {
            // Copies the shared list so that appending per-call types never changes _knownTypes; a
            // null argument yields just the contract types.
            var all = new List<Type>(_knownTypes);
            if (knownTypes != null)
                all.AddRange(knownTypes);
            return all;
        }
    }
}
