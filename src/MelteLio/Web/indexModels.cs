/*
 * Holds data for an index view: a list of groups, each pairing a T_Type with its untyped items.
 */
using MelteLio.Entities;
using System;
using System.Collections.Generic;


namespace MelteLio.Web
{
    public class indexModels
    {
        public List<indexModel> models = new List<indexModel>();
    }

    public class indexModel
    {
        public T_Type type { get; set; }
        public List<Object> models { get; set; }
    }
}
