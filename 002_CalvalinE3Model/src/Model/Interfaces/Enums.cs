using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using System;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Association events pass the sender and the affected member.
    /// </summary>
    public delegate void MemberRemovedEventHandler<T>(IAssociation<T> sender, MemberRemovedEventArgs<T> args) where T : IModelElement;

    public delegate void MemberAddedEventHandler<T>(IAssociation<T> sender, MemberAddedEventArgs<T> args) where T : IModelElement;

    public delegate void MemberMovedEventHandler<T>(IAssociation<T> sender, MemberMovedEventArgs<T> args) where T : IModelElement;

    /// <summary>
    /// Raised before removal, so handlers still see the member.
    /// </summary>
    public delegate void RemovingMemberEventHandler<T>(IAssociation<T> sender, RemovingMemberEventArgs<T> args) where T : IModelElement;

    public delegate void ModelClassChangedEventHandler<TE, TC>(ModelClassChangedEventArgs<TE, TC> evt)
        where TE : class, IModelClassifier<TC>
        where TC : IModelClassElement;

    /// <summary>
    /// Used for both the swapping and swapped events.
    /// </summary>
    public delegate void ProductSwapEventHandler(IProductSwapChangedEvent evt);

    public delegate void ModelChangeEventHandler(IModelChangedEvent evt);
    public delegate void ModelAttributeChangedEventHandler(IModelAttributeChangedEvent evt);

    /// <summary>
    /// Describes the position of a transition in the power up/down transition.
    /// So Load transitions are described by PowerUp/PowerDown for each LoadInputGroup
    /// But Sequencing Control transitions may be (in theory) described by PowerUp/PowerDown/PowerUpWait/PowerDownWait
    /// or some other states.. 
    /// </summary>
    public enum PowerTransitionState
    {
        /// <summary>
        /// The number is the column of this state in imported CSV files.
        /// </summary>
        [ImportCsvMapping("Power Up", 3)]
        PowerUp = 0x00,
        [ImportCsvMapping("Power Down", 4)]
        PowerDown = 0x01
    }

    /// <summary>
    /// Model changed event priority level, sets the event source priority
    /// </summary>
    public enum Priority
    {
        /// <summary>
        /// Used for structural changes in the model (components to be added and removed)
        /// </summary>
        Structural = 0x00,
        /// <summary>
        /// Used for field value changes in the model
        /// </summary>
        Field,
        /// <summary>
        /// Used for register changes in the model
        /// </summary>
        Register,
        /// <summary>
        /// Used for changes in connection parameters
        /// </summary>
        ConnectionParameter,
        /// <summary>
        /// Used for parameter object changes in the model (default value and/or visibility changes)
        /// </summary>
        ParameterObject,
        /// <summary>
        /// Used for parameter changes in the model
        /// </summary>
        Parameter,
        /// <summary>
        /// Used for system function changes in the model
        /// </summary>
        SystemFunction,
        /// <summary>
        /// Used for attribute changes in the model
        /// </summary>
        Attribute,
        /// <summary>
        /// Used for validation actions in the model, that are to do subsequent to the changes to all the models components above.
        /// </summary>
        Validation,
        /// <summary>
        /// Used for model-wide refresh actions. This and the priorities after it may also run
        /// outside a transaction, at once (a silent refresh).
        /// </summary>
        Model,
        /// <summary>
        /// Used for Project actions
        /// </summary>
        Project,
        /// <summary>
        /// Used for view model actions
        /// </summary>
        ViewModel,
        /// <summary>
        /// Used for view actions
        /// </summary>
        View
    }
}
