/*
 * Collects ad targeting through a builder that creates one AdRequest up front. Each setter writes
 * into it and returns the builder for chaining, and Build returns that same instance.
 */
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The targeting sent with an ad load, made with AdRequest.Builder.
    /// </summary>
    public class AdRequest
    {
        internal DateTime? Birthday;
        internal Dictionary<string, string> Extras = new Dictionary<string, string>();

        private AdRequest()
        {
        }

        public class Builder
        {
            private AdRequest request = new AdRequest();

            public Builder SetBirthday(DateTime birthday)
            {
                request.Birthday = birthday;
                return this;
            }

            /// <summary>
            /// A repeated key keeps the last value written.
            /// </summary>
            public Builder AddExtra(string key, string value)
            {
                request.Extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }
}
