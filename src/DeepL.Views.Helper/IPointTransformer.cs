/*
 * Converts a point from device pixels into WPF's logical units.
 */
using System.Windows;

namespace DeepL.Views.Helper;

public interface IPointTransformer
{
    Point ToLogicPoint(Point devicePoint);
}
