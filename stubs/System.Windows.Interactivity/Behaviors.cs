// Stand-in for the behaviors library: Behavior<T>, TypeConstraint and the attached Interaction.Behaviors collection, written from the program's callers.
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Media.Animation;

namespace System.Windows.Interactivity
{
    /// <summary>Names the type of object a behavior may be attached to.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TypeConstraintAttribute : Attribute
    {
        public TypeConstraintAttribute(Type constraint)
        {
            Constraint = constraint;
        }

        public Type Constraint { get; }
    }

    /// <summary>A piece of behavior attached to an element; a Freezable, so its properties take bindings.</summary>
    public abstract class Behavior : Animatable
    {
        internal DependencyObject Target { get; private set; }

        internal void Attach(DependencyObject target)
        {
            Target = target;
            OnAttached();
        }

        internal void Detach()
        {
            OnDetaching();
            Target = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
    }

    /// <summary>A behavior for elements of type <typeparamref name="T"/>.</summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected T AssociatedObject => (T)Target;
    }

    /// <summary>The behaviors of one element; attaches each behavior as it is added.</summary>
    public sealed class BehaviorCollection : FreezableCollection<Behavior>
    {
        private readonly DependencyObject _owner;

        public BehaviorCollection() : this(null)
        {
        }

        internal BehaviorCollection(DependencyObject owner)
        {
            _owner = owner;
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_owner == null) return;
            if (e.OldItems != null)
                foreach (Behavior behavior in e.OldItems) behavior.Detach();
            if (e.NewItems != null)
                foreach (Behavior behavior in e.NewItems) behavior.Attach(_owner);
        }

        protected override Freezable CreateInstanceCore() => new BehaviorCollection();
    }

    /// <summary>The attached property through which XAML gives an element its behaviors.</summary>
    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty
            = DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }
    }
}
