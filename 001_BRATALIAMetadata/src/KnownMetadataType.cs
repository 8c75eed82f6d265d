using System;
using System.Reflection;
using BRATALIA.Metadata.PublicTypes;
using BRATALIA.Metadata.PrimaryTypes;

namespace BRATALIA.Metadata
{
	//*************************************************** KnownMetadataType - file scoped
	/// <summary>
	/// KnownMetadataType is for internal use only and provides constructor information
	/// for public types of metadata objects.  If your object supports strongly typed
	/// metadata bindings make an entry in the KnownMetadataTypeInfo class for easy
	/// access.
	/// </summary>
	/// <remarks>
	/// To make an entry for your class, go to the KnownMetadataTypeInfo class and search for
	/// the entry for BRATALIA.Metadata.PublicTypes.Folder and make a similar entry using the type(s)
	/// that are relevant to your public type.  Only public constructors with a public
	/// access modifier are be considered.  If a public constructor with a single parameter
	/// of the type specified is not found it will look for a constructor with a single
	/// parameter of the base type specified.  For example, if your public type takes a
	/// <see cref="Tree">Tree</see> in its constructor but your public type inherits from
	/// <see cref="Root">Root</see> then the
	/// type should be BRATALIA.Metadata.PrimaryTypes.Tree and not
	/// BRATALIA.Metadata.Root.  This class only provides information about
	/// primary types or generic types supported by other assemblies.  Automatic 
	/// discovery based on attributes would be nice but it would be expensive to look
	/// through all the classes in all loaded assemblies to find a match and performing
	/// an even more expensive expansive class load would undo any performance gains.
	/// </remarks>
	internal struct KnownMetadataType
	{
		/// <summary>
		/// Gets or sets the type of the object desired: usually a public type implementing or inheriting
		/// from <see cref="PublicBase">PublicBase</see>
		/// </summary>
		public Type Type;
		/// <summary>
		/// Gets or sets the constructor to be used when instantiating an instance of <see cref="Type"/>.
		/// The constructor should be either the primary (general) type of one of the types in the binding 
		/// scope or a base type of <see cref="Type"/> but take the primary type as an argument 
		/// to the constructor.
		/// </summary>
		public ConstructorInfo Contructor;
	}
}
