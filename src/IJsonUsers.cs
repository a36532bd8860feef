/*
 * Contract for types exposing a readable, replaceable list of JsonUser items.
 */
using System.Collections.Generic;

namespace LibTwitterJsonData
{
    public interface IJsonUsers
    {
        List<JsonUser> users { get; set; }
    }
}
