/*
 * Pairs a WPF FrameworkElement with the object it displays as an immutable value type. Equality
 * and hashing combine both parts, and the == and != operators route through the typed Equals.
 */
using System;
using System.Windows;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    public struct LocatedView<TLocatable> : IEquatable<LocatedView<TLocatable>>
    {
        public readonly TLocatable Object;
        public readonly FrameworkElement Element;

        public LocatedView(FrameworkElement element, TLocatable obj)
        {
            this.Element = element;
            this.Object = obj;
        }

        public override int GetHashCode()
        {
            // XORs both hashes, so a null Element or a null reference-type Object throws here,
            // including on a default-constructed struct.
            return Element.GetHashCode() ^ Object.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is LocatedView<TLocatable>))
            {
                return false;
            }

            return Equals((LocatedView<TLocatable>)obj);
        }

        public bool Equals(LocatedView<TLocatable> other)
        {
            // Object is compared with its own Equals, but Element is compared by reference with
            // ==, so two distinct elements never match.
            if (!Object.Equals(other.Object))
            {
                return false;
            }

            return Element == other.Element;
        }

        public static bool operator ==(LocatedView<TLocatable> locatable1, LocatedView<TLocatable> locatable2)
        {
            return locatable1.Equals(locatable2);
        }

        public static bool operator !=(LocatedView<TLocatable> locatable1, LocatedView<TLocatable> locatable2)
        {
            return !locatable1.Equals(locatable2);
        }
    }
}
