using System;
using System.Collections.Generic;

#if (!UNITY_IPHONE || NATIVE_ACHIEVEMENT_EVENT_CALLBACKS) && !UNITY_WEBGL
using GooglePlayGames.BasicApi;


namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        void FetchEvent(DataSource source, string eventId,
            Action<ResponseStatus, IEvent> callback);

        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
#endif
