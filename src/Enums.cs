namespace Welvivio.Pipe
{
    // The wrappers cast these by number to and from the native Pipe enums, so both keep the same values.
    public enum PipeType { Circle = 0, Rectangle = 1 }

    public enum SystemType { Rainwater = 0, Sewage = 1 }

    public enum JointMode { PipeTop = 0, WaterSurface = 1, PipeBottom = 2 }
}
