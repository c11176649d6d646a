/*
 * Integer Pre and Post pair whose double constructor rounds with Math.Round, which sends halves to
 * the nearest even integer.
 */
using System;

namespace Calvalin.E3.Model.Converters
{
  public struct PidFilter
  {
    public readonly int Pre, Post;

    public PidFilter(int pre, int post)
    {
      Pre = pre;
      Post = post;
    }

    public PidFilter(double pre, double post) : this((int)Math.Round(pre), (int)Math.Round(post))
    {
    }

    public override string ToString()
    {
      return $@"Pre={Pre}, Post={Post}";
    }
  }
}
