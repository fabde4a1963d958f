// Stand-in for Prism's events (Prism.Core), which NuGet here does not serve: an aggregator that
// keeps one event object a type, and events whose Publish reaches their subscribers.
namespace Prism.Events;

public interface IEventAggregator
{
    TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
}

public class EventAggregator : IEventAggregator
{
    private readonly Dictionary<Type, EventBase> _events = new();

    public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
    {
        if (!_events.TryGetValue(typeof(TEventType), out var e))
            _events[typeof(TEventType)] = e = new TEventType();
        return (TEventType)e;
    }
}

public abstract class EventBase
{
}

public class PubSubEvent : EventBase
{
    private readonly List<Action> _subscribers = new();

    public void Subscribe(Action action) => _subscribers.Add(action);

    public void Publish()
    {
        foreach (var subscriber in _subscribers.ToList())
            subscriber();
    }
}
