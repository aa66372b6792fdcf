/*
 * Compares a counter's latest value with a confirmed baseline. Any difference is an error until
 * Confirm adopts the current value, and a value of zero resets both and clears the error.
 */
namespace Model.Counters;

public class CounterState(ulong value)
{
    private ulong _current = value;

    public ulong Confirmed { get; set; } = value;
    public ulong Current => _current;

    /// <returns>Sensor Error state did change</returns>
    public bool SetCurrent(ulong value)
    {
        var wasError = HasError;

        if (value == 0)
        {
            _current = 0;
            Confirmed = 0;
            HasError = false;

            return wasError != HasError;
        }

        // A value lower than the previous one counts as a rollover. It makes the method return
        // true even when the error state stays the same, e.g. 10 then 3.
        var hasCounterRollover = _current > value;
        _current = value;
        HasError = Current != Confirmed;

        return hasCounterRollover || wasError != HasError;
    }

    public bool HasError { get; private set; } = false;

    /// <returns>Error changed to no error</returns>
    public bool Confirm()
    {
        var hadError = HasError;

        Confirmed = _current;
        HasError = false;

        return hadError;
    }
}
