/*
 * Lets work update a caption and description text, optionally with a percent.
 */
using System;

namespace SelneRia
{
    public interface INotifier
    {
        void SetCaption(String caption);
        void SetDescription(String description);
        void SetDescription(Int32 percent, String description);
    }
}
