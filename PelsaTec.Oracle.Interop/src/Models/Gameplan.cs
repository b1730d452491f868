/*
 * Describes a named plan made of order-detail events with an optional image; each new instance
 * starts with a fresh Guid and a UTC creation time.
 */
using PelsaTec.Oracle.TradeLibrary.Order;
using System;
using System.Collections.Generic;

namespace PelsaTec.Models
{
    public class Gameplan
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public List<OrderDetail> Events { get; set; } = new List<OrderDetail>();
        public byte[] Image { get; set; }
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
        public GameplanSource Source { get; set; }

        public string Name { get; set; }
    }
}
