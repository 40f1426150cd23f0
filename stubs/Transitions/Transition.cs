// Stand-in for the Transitions animation library (not served): Transition animates properties of
// objects (int, float, double, Color) from their current value to a destination over time, on a
// WinForms timer (UI thread), with the ease-in-ease-out curve of TransitionType_EaseInEaseOut.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Transitions
{
    /// <summary>A curve: the fraction of the way done after <c>elapsed</c> milliseconds.</summary>
    public interface ITransitionType
    {
        double Progress(double elapsed, out bool completed);
    }

    /// <summary>Accelerates during the first half of the time and decelerates during the second.</summary>
    public class TransitionType_EaseInEaseOut : ITransitionType
    {
        private readonly double duration;

        public TransitionType_EaseInEaseOut(int iTransitionTime)
        {
            if (iTransitionTime <= 0) throw new ArgumentException("Transition time must be greater than zero.");
            duration = iTransitionTime;
        }

        public double Progress(double elapsed, out bool completed)
        {
            double t = Math.Min(1.0, elapsed / duration);
            completed = t >= 1.0;
            return t < 0.5 ? 2 * t * t : -1 + (4 - 2 * t) * t;
        }
    }

    public class Transition
    {
        private class Target
        {
            public object Owner;
            public PropertyInfo Property;
            public object Start, End;
        }

        private readonly ITransitionType type;
        private readonly List<Target> targets = new List<Target>();
        private readonly Stopwatch clock = new Stopwatch();
        private Timer timer;

        public Transition(ITransitionType transitionType)
        {
            type = transitionType;
        }

        /// <summary>Adds a property to animate from its current value to <paramref name="destinationValue"/>.</summary>
        public void add(object target, string strPropertyName, object destinationValue)
        {
            PropertyInfo p = target.GetType().GetProperty(strPropertyName);
            if (p == null) throw new ArgumentException("Object: " + target + " does not have the property: " + strPropertyName);
            if (!p.CanRead || !p.CanWrite) throw new ArgumentException("Property is not both getable and setable: " + strPropertyName);
            if (Interpolate(p.PropertyType, p.GetValue(target, null), destinationValue, 0) == null)
                throw new ArgumentException("No interpolation for the type: " + p.PropertyType);
            targets.Add(new Target { Owner = target, Property = p, Start = p.GetValue(target, null), End = destinationValue });
        }

        /// <summary>Starts the animation; it goes on by itself and ends on the destination values.</summary>
        public void run()
        {
            foreach (Target t in targets) t.Start = t.Property.GetValue(t.Owner, null);
            clock.Restart();
            timer = new Timer { Interval = 15 };
            timer.Tick += (s, e) => Step();
            timer.Start();
        }

        private void Step()
        {
            bool completed;
            double pct = type.Progress(clock.Elapsed.TotalMilliseconds, out completed);
            foreach (Target t in targets)
            {
                var c = t.Owner as Control;
                if (c != null && c.IsDisposed) continue;
                t.Property.SetValue(t.Owner, Interpolate(t.Property.PropertyType, t.Start, t.End, completed ? 1.0 : pct), null);
            }
            if (completed)
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        private static object Interpolate(Type type, object start, object end, double pct)
        {
            if (type == typeof(int)) return (int)Math.Round(Convert.ToDouble(start) + (Convert.ToDouble(end) - Convert.ToDouble(start)) * pct);
            if (type == typeof(float)) return (float)(Convert.ToDouble(start) + (Convert.ToDouble(end) - Convert.ToDouble(start)) * pct);
            if (type == typeof(double)) return Convert.ToDouble(start) + (Convert.ToDouble(end) - Convert.ToDouble(start)) * pct;
            if (type == typeof(Color))
            {
                Color a = (Color)start, b = (Color)end;
                Func<int, int, int> mix = (x, y) => (int)Math.Round(x + (y - x) * pct);
                return Color.FromArgb(mix(a.A, b.A), mix(a.R, b.R), mix(a.G, b.G), mix(a.B, b.B));
            }
            return null;
        }
    }
}
