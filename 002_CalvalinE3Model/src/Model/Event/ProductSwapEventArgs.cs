/*
 * Two undoable events for the two phases of switching a model from one product to another, one for
 * the swapping phase and one for the swapped phase. Each holds the model and both products and
 * replays its phase by calling back into the model. Undo runs the opposite phase with the products
 * reversed, and redo repeats the original phase in the original order. A flag stops a repeated
 * undo or redo from acting twice.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    public class ProductSwappingEventArgs : IProductSwapChangedEvent
    {
        private readonly IModel _model;
        private readonly IProduct _fromProduct;
        private readonly IProduct _toProduct;
        /// <summary>
        /// Starts false, so the event begins as applied and only UndoChange can act first.
        /// </summary>
        private bool _changeUndone;

        public ProductSwappingEventArgs(IModel model, IProduct fromProduct, IProduct toProduct)
        {
            _model = model;
            _fromProduct = fromProduct;
            _toProduct = toProduct;
        }

        /// <inheritDoc />
        public IModelElement Element => _model;

        /// <inheritDoc />
        public void UndoChange()
        {
            if (!_changeUndone)
            {
                // For an original swap from A to B, this calls OnProductSwapped(B, A); the swapped
                // event's undo calls OnProductSwapping(B, A), so the reverse swap gets both of its
                // phases.
                _model.OnProductSwapped(_toProduct, _fromProduct);
                _changeUndone = true;
            }
        }

        /// <inheritDoc />
        public void RedoChange()
        {
            if (_changeUndone)
            {
                // Redo repeats the swapping phase with the products in their original order, from
                // A to B.
                _model.OnProductSwapping(_fromProduct, _toProduct);
                _changeUndone = false;
            }
        }

        /// <inheritDoc />
        public IProduct FromProduct => _fromProduct;

        /// <inheritDoc />
        public IProduct ToProduct => _toProduct;

        /// <inheritDoc />
        public override string ToString()
        {
            // Each product is identified in the text by its Checksum.
            return $"SWAPPING DEVICE_CLASS {_fromProduct.Checksum} to {_toProduct.Checksum}";
        }
    }

    public class ProductSwappedEventArgs : IProductSwapChangedEvent
    {
        private readonly IModel _model;
        private readonly IProduct _fromProduct;
        private readonly IProduct _toProduct;
        private bool _changeUndone;

        public ProductSwappedEventArgs(IModel model, IProduct fromProduct, IProduct toProduct)
        {
            _model = model;
            _fromProduct = fromProduct;
            _toProduct = toProduct;
        }

        /// <inheritDoc />
        public IModelElement Element => _model;

        /// <inheritDoc />
        public void UndoChange()
        {
            if (!_changeUndone)
            {
                // For an original swap from A to B, undo starts the reverse swap by calling
                // OnProductSwapping(B, A).
                _model.OnProductSwapping(_toProduct, _fromProduct);
                _changeUndone = true;
            }
        }

        /// <inheritDoc />
        public void RedoChange()
        {
            if (_changeUndone)
            {
                // Redo repeats the swapped phase with the original order, from A to B.
                _model.OnProductSwapped(_fromProduct, _toProduct);
                _changeUndone = false;
            }
        }

        /// <inheritDoc />
        public IProduct FromProduct => _fromProduct;

        /// <inheritDoc />
        public IProduct ToProduct => _toProduct;

        /// <inheritDoc />
        public override string ToString()
        {
            // Same format as the swapping event, with SWAPPED marking the completed phase.
            return $"SWAPPED DEVICE_CLASS {_fromProduct.Checksum} to {_toProduct.Checksum}";
        }
    }
}
