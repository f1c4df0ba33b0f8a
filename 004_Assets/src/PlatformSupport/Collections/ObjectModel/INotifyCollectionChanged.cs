/*
 * Defines a collection-change event whose handler type is distinct from, though shaped like, the
 * Specialized namespace delegate.
 */
using System;

namespace PlatformSupport.Collections.ObjectModel
{
    public delegate void NotifyCollectionChangedEventHandler(Object sender, PlatformSupport.Collections.Specialized.NotifyCollectionChangedEventArgs e);

    public interface INotifyCollectionChanged
    {
        event NotifyCollectionChangedEventHandler CollectionChanged;
    }
}
