/*
 * Describes one device type in the meta model. The constructor creates seven child-class
 * composites (registers, memory blocks, pin straps, pins, value fields, sockets, phases), each
 * owned by this device, and stores the product and the table of named smbs sequences. The settable
 * properties carry addressing, OTP, event-index and unlock settings. CreateInstance turns the
 * description into a Device bound to a model, and the lookup helpers search registers and
 * sequences by name.
 */
using Calvalin.E3.Model.Converters;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;


namespace Calvalin.E3.Model.Meta
{

	public class DeviceClass: ModelClassElement, IDeviceClass
	{
		private readonly ClassComposite<IDeviceClass, IRegisterClass> _registerClasses;
		private readonly ClassComposite<IDeviceClass, IMemoryBlockClass> _memoryBlockClasses;
		private readonly ClassComposite<IDeviceClass, IPinStrapClass> _pinStrapClasses;
		private readonly ClassComposite<IDeviceClass, IPinClass> _pinClasses;
		private readonly ClassComposite<IDeviceClass, IValueFieldClass> _valueFieldClasses;
		private readonly ClassComposite<IDeviceClass, ISocketClass> _socketClasses;
		private readonly ClassComposite<IDeviceClass, IPhaseClass> _phaseClasses;

		public IProduct Product { get; }

		public AddressingType AddressingType { get; set; }

		public IReadOnlyList<byte> InvalidAddresses { get; set; }

		public IReadOnlyList<IAddressPinStrapSettings> InitialValidAddresses { get; set; }

		/// <summary>
		/// A new array is built on every read, so a caller that casts and writes to the result
		/// cannot change what later callers see.
		/// </summary>
		public IReadOnlyList<byte> ReservedAddresses => new byte[] {
			0,  // general call
			1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, // low
			40, 44, 45, 55, // mid
			64, 65, 67, 68, 72, 73, 74, 75, 97, // high
			120, 121, 122, 123, 124, 125, 126, 127 // very high
		};
		/// <summary>
		/// The empty dictionary from this initializer is always replaced by the constructor
		/// argument. If null is passed, HasSmbsSequence and GetSmbsSequence throw a
		/// NullReferenceException.
		/// </summary>
		readonly IReadOnlyDictionary<string, string> _smbsSequences = new Dictionary<string, string>();

		/// <summary>
		/// Composites receive `this` before the body ends, so they must not depend on properties
		/// that are assigned afterwards.
		/// </summary>
		public DeviceClass(IModelClass root, IProduct product, IReadOnlyDictionary<string, string> smbsSequences): base(root)
		{
			Product = product;
			_smbsSequences = smbsSequences;
			_registerClasses = new ClassComposite<IDeviceClass, IRegisterClass>(this);
			_memoryBlockClasses = new ClassComposite<IDeviceClass, IMemoryBlockClass>(this);
			_pinStrapClasses = new ClassComposite<IDeviceClass, IPinStrapClass>(this);
			_pinClasses = new ClassComposite<IDeviceClass, IPinClass>(this);
			_valueFieldClasses = new ClassComposite<IDeviceClass, IValueFieldClass>(this);
			_socketClasses = new ClassComposite<IDeviceClass, ISocketClass>(this);
			_phaseClasses = new ClassComposite<IDeviceClass, IPhaseClass>(this);
		}

		public IClassComposite<IRegisterClass> RegisterClasses => _registerClasses;

		public IClassComposite<IMemoryBlockClass> MemoryBlockClasses => _memoryBlockClasses;

		public IClassComposite<IPinStrapClass> PinStrapClasses => _pinStrapClasses;

		public IClassComposite<IPinClass> PinClasses => _pinClasses;
		public IClassComposite<IValueFieldClass> ValueFieldClasses => _valueFieldClasses;

		public IClassComposite<ISocketClass> SocketClasses => _socketClasses;

		public IClassComposite<IPhaseClass> PhaseClasses => _phaseClasses;

		public Coefficients Coefficients { get; set; }

		public WriteRestoreMethod WriteRestoreMethod { get; set; }

		public WriteStoreNvmMethod WriteStoreNvmMethod { get; set; }

		public WritePostStoreNvmMethod WritePostStoreNvmMethod { get; set; }

		public UnlockMethod UnlockMethod { get; set; }

		public uint OtpMaxWrites { get; set; }

		public string ReadOtpAllSizesRegister { get; set; }

		public string OtpRemainingWritesRegister { get; set; }

		public string ReadEventRegister { get; set; }

		public string SetEventIndexRegister { get; set; }

		public IntegralRange FaultEventIndexRange { get; set; }

		public IntegralRange LifecycleEventIndexRange { get; set; }

		public string PMBusAddressOffsetRegister { get; set; }

		public IDevice CreateInstance(IModel context) => new Device(context, this);

		/// <summary>
		/// First throws InvalidOperationException when no register class has this name, so check
		/// HasRegisterClass first. A null name throws because Equals is called on it. The
		/// comparison is case-sensitive, and with duplicate names the first one wins.
		/// </summary>
		public IRegisterClass GetRegisterClass(string name) => _registerClasses.First((@class) => name.Equals(@class.Name));

		public bool HasRegisterClass(string name) => _registerClasses.Any((@class) => name.Equals(@class.Name));

		/// <summary>
		/// An exact key match in the table given to the constructor; GetSmbsSequence below returns
		/// the text as a Maybe instead of throwing.
		/// </summary>
		public bool HasSmbsSequence(string name) => _smbsSequences.ContainsKey(name);

		public Maybe<string> GetSmbsSequence(string name) => _smbsSequences.Get(name);
	}
}
