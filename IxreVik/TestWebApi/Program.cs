/*
 * Static settings for a test client: a local base URL, login values, a sub-hotel id, and a JSON
 * payload of two sample booking records.
 */
namespace TestWebApi
{
    using System;

    internal class Program
    {
        private static string baseUrl = "http://localhost:50731/";
        private static string user = "importdata";
        private static string password = "<password>";
        /// <summary>
        /// The id is kept here as a string, while the payload carries SubHotelId as the number 1.
        /// </summary>
        private static string subHotelId = "1";
        /// <summary>
        /// Backticks stand in for double quotes and are replaced when the static field is
        /// initialized, so `Status`: `O` becomes "Status": "O".
        /// </summary>
        private static string strBookings = "[\r\n  {\r\n    `GuestAccNo`: `P000050287`,\r\n    `SubHotelId`: 1,\r\n    `IsGroup`: false,\r\n    `ActionTime`: `2012-1-31T14:20:34`,\r\n    `BookingTime`: `2012-01-31T14:20:34`,\r\n    `CheckInTime`: `2012-1-31T14:20:55`,\r\n    `CheckOutTime`: `2012-1-31T15:29:12`,\r\n    `CancelTime`: null,\r\n    `LiveInDays`: 1,\r\n    `Price`: 320.0,\r\n    `Number`: 1,\r\n    `TotalRevenue`: 400.0,\r\n    `OTFee`: 0,\r\n    `IsHourRate`: true,\r\n    `IdCardNo`: ``,\r\n    `CustomerNo`: ``,\r\n    `MarketCode`: `2`,\r\n    `Status`: `O`,\r\n    `RoomType`: `BZJ`,\r\n    `GuestName`: ``,\r\n`ChargeType`: 0,\r\n`RoomNumber`: `302`\r\n  },\r\n   {\r\n    `GuestAccNo`: `P000060215`,\r\n    `SubHotelId`: 1,\r\n    `IsGroup`: false,\r\n    `ActionTime`: `2012-02-3T14:20:34`,\r\n    `BookingTime`: `2012-02-3T14:20:34`,\r\n    `CheckInTime`: `2012-02-3T14:20:55`,\r\n    `CheckOutTime`: `2012-02-3T15:29:12`,\r\n    `CancelTime`: null,\r\n    `LiveInDays`: 1,\r\n    `Price`: 1288.0,\r\n    `Number`: 1,\r\n    `TotalRevenue`: 1288.0,\r\n    `OTFee`: 0,\r\n    `IsHourRate`: false,\r\n    `IdCardNo`: ``,\r\n    `CustomerNo`: ``,\r\n    `MarketCode`: `2`,\r\n    `Status`: `O`,\r\n    `RoomType`: `VIP`,\r\n    `GuestName`: ``,\r\n`ChargeType`: 0,\r\n`RoomNumber`: `516`\r\n  }\r\n]\r\n".Replace('`', '"');
    }
}
